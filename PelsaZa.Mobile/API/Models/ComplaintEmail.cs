/*
 * Serialises a complaint e-mail to JSON with lower-case names, and Email sends it as the request
 * body.
 */
namespace PelsaZa.API.Client
{
    using System;
    using Newtonsoft.Json;

    /// <summary>
    /// A complaint e-mail handed to the server's outbox.
    /// </summary>
    public partial class ComplaintEmail
    {
        public ComplaintEmail()
        {
        }

        /// <summary>
        /// JsonProperty fixes the JSON name, so renaming a property leaves the JSON unchanged.
        /// </summary>
        [JsonProperty(PropertyName = "from")]
        public string From { get; set; }

        [JsonProperty(PropertyName = "to")]
        public string To { get; set; }

        [JsonProperty(PropertyName = "subject")]
        public string Subject { get; set; }

        [JsonProperty(PropertyName = "body")]
        public string Body { get; set; }
    }
}
