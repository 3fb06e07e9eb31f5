/*
 * Holds small data shapes for registry items, registry view events and cookie values. ItemAdded
 * normalises two of its text fields on assignment, and the event args start with an empty id and
 * no selection.
 */
using Newtonsoft.Json;
using System;

namespace DrataLix.Core.Models
{

	#region Add To Registry Related Models

	public class ItemAdded
	{
		private string _addedTo;
        private string upcFound;


		public string upc { get; set; }

		public string imageurl { get; set; }

		public string addedto
		{
			get { return _addedTo; }
			// Null or whitespace becomes "", and anything else is trimmed and lowercased, so "
			// Wedding " is stored as "wedding".
			set { _addedTo = string.IsNullOrWhiteSpace(value) ? "" : value.Trim().ToLower(); }
		}

		public string externalid { get; set; }

        public string UPCFound
		{
			get { return upcFound; }
			set { upcFound = string.IsNullOrWhiteSpace(value) ? "" : value.Trim().ToLower(); }
		}

	}

    #endregion

    #region Event Args

    public class ViewRegistryEventArgs
    {
        public string externalId { get; set; }
        public bool registryIsSelected { get; set; }

        public ViewRegistryEventArgs()
        {
            this.externalId = "";
            this.registryIsSelected = false;
        }
    }

    #endregion

    #region Cookies

    public class CartCountCookie
    {
        /// <summary>
        /// The quantity is kept as text, not as a number.
        /// </summary>
        public string totalQty { get; set; }
    }

    public class RegistryCookie
    {
        public string registry { get; set; }
    }

    #endregion

    #region Registry

	public class ViewRegistryModel
	{
		public string externalId { get; set; }
		public string name { get; set; }
		public string mode { get; set; }
	}

    #endregion
}
