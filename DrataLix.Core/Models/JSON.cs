/*
 * Holds alert text, plus a generic converter that lets a JSON value be either one object or an
 * array of them and reads either form into a List.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DrataLix.Core.Models
{
    public class AlertModel
    {
		public string title { get; }
		public string message { get; }
		public string acceptText { get; }
		public string cancelText { get; }

		/// <summary>
		/// The three-argument form leaves acceptText null and sets only the cancel text.
		/// </summary>
		public AlertModel(string title, string message, string cancelText)
		{
			this.title = title;
			this.message = message;
			this.cancelText = cancelText;
			this.acceptText = null;
		}

		public AlertModel(string title, string message, string acceptText, string cancelText)
		{
			this.title = title;
			this.message = message;
			this.cancelText = cancelText;
			this.acceptText = acceptText;
		}

    }


	public class JsonSingleObjectToListConverter<T> : JsonConverter
	{
		public override bool CanConvert(Type objectType)
		{
			return objectType == typeof(List<T>);
		}

		public override object ReadJson(JsonReader reader,
										  Type objectType,
										  object existingValue,
										  JsonSerializer serializer)
		{
			object retval = null;


			// A lone object such as {"CouponCode":"A"} becomes a one-element list; an array is
			// read as is, and any other token, such as null, returns null.
			if (reader.TokenType == JsonToken.StartObject)
			{
				var resvalObject = serializer.Deserialize<T>(reader);
				var resvalList = new List<T>();
				resvalList.Add(resvalObject);
				retval = resvalList;
			}
			else if (reader.TokenType == JsonToken.StartArray)
			{
				retval = serializer.Deserialize<List<T>>(reader);
			}
			return retval;
		}

		public override void WriteJson(JsonWriter writer,
							  object value,
							  JsonSerializer serializer)
		{
			// Writes the list unchanged, so a single wrapped item is written back as an array.
			serializer.Serialize(writer, value);
		}
	}

}
