/*
 * Describes one help screen's text and image, and flags whether it is the final page of the intro
 * or scan sequence.
 */
namespace DrataLix.Core.Models
{
    public class HelpPage
    {

        public string Text { get; set; }
        public string ImageUrl { get; set; }

        public bool IsLastAndScan { get; set; }
        public bool IsLastAndIntro { get; set; }

        public HelpPage(string text, string imageUrl, bool isLast = false, string id = "ID")
        {

            this.IsLastAndScan = false;
            this.IsLastAndIntro = false;

            this.Text = text;
            this.ImageUrl = imageUrl;

            // INTRO is checked first and returns, so at most one flag is set; any other id,
            // including the default, leaves both false.
            if (id == "INTRO" && isLast){
                this.IsLastAndIntro = true;      
				return;
            }
            if (id == "SCAN" && isLast)
            {
                this.IsLastAndScan = true;
            }

        }
    }
}
