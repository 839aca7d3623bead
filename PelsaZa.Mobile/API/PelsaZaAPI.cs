/*
 * Holds the base URI, HTTP pipeline and JSON settings used by every operation group. The
 * constructor builds one operations object per group, each pointing back at this client. The
 * groups turn their calls into SendOperationAsync calls. SendOperationAsync builds the URL from
 * the base URI, relative path and escaped query. It adds headers and an optional JSON body, sends,
 * requires status 200, and deserializes the body as the requested type.
 */
namespace PelsaZa.API.Client
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest;
    using Microsoft.Rest.Serialization;
    using Newtonsoft.Json;

    /// <summary>
    /// Client of the PelsaZa back-end server. One property per operation group.
    /// </summary>
    public partial interface IPelsaZaAPI
    {
        IBootTow BootTow { get; }

        IParking Parking { get; }

        IEmail Email { get; }

        ILPR LPR { get; }

        ISharedPermits SharedPermits { get; }
    }

    public partial class PelsaZaAPI : ServiceClient<PelsaZaAPI>, IPelsaZaAPI
    {
        /// <summary>
        /// Read fresh on every request, so changing it after construction redirects all later calls
        /// of every group.
        /// </summary>
        public Uri BaseUri { get; set; }

        public JsonSerializerSettings SerializationSettings { get; private set; }

        public JsonSerializerSettings DeserializationSettings { get; private set; }

        public virtual IBootTow BootTow { get; private set; }

        public virtual IParking Parking { get; private set; }

        public virtual IEmail Email { get; private set; }

        public virtual ILPR LPR { get; private set; }

        public virtual ISharedPermits SharedPermits { get; private set; }

        /// <summary>
        /// The handlers go to the ServiceClient base, which builds the HttpClient that
        /// SendOperationAsync uses.
        /// </summary>
        public PelsaZaAPI(Uri baseUri, params DelegatingHandler[] handlers) : base(handlers)
        {
            if (baseUri == null)
            {
                throw new ArgumentNullException("baseUri");
            }
            BaseUri = baseUri;
            // Runs after BaseUri is set, so every group property and both settings objects are
            // non-null once construction returns.
            Initialize();
        }

        private void Initialize()
        {
            BootTow = new BootTow(this);
            Parking = new Parking(this);
            Email = new Email(this);
            LPR = new LPR(this);
            SharedPermits = new SharedPermits(this);
            // Outgoing bodies use ISO dates in UTC and omit properties that are null; the indented
            // formatting only affects the text size.
            SerializationSettings = new JsonSerializerSettings
            {
                Formatting = Formatting.Indented,
                DateFormatHandling = DateFormatHandling.IsoDateFormat,
                DateTimeZoneHandling = DateTimeZoneHandling.Utc,
                NullValueHandling = NullValueHandling.Ignore,
                ReferenceLoopHandling = ReferenceLoopHandling.Serialize
            };
            // Incoming JSON dates are converted to UTC, matching how outgoing dates are written.
            DeserializationSettings = new JsonSerializerSettings
            {
                DateFormatHandling = DateFormatHandling.IsoDateFormat,
                DateTimeZoneHandling = DateTimeZoneHandling.Utc,
                NullValueHandling = NullValueHandling.Ignore,
                ReferenceLoopHandling = ReferenceLoopHandling.Serialize
            };
        }

        /// <summary>
        /// Sends one operation's request and reads its 200 answer as T; any other status throws
        /// HttpOperationException, a transport failure throws as HttpClient does.
        /// </summary>
        internal async Task<HttpOperationResponse<T>> SendOperationAsync<T>(HttpMethod method, string path,
            IDictionary<string, string> query, object body,
            Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
        {
            var _baseUrl = BaseUri.AbsoluteUri;
            // Forcing a trailing slash keeps the base path. For base path /app, the relative path
            // gives /app/api/parking/paid. Without the slash, Uri resolution would replace the
            // last segment and give /api/parking/paid.
            var _url = new Uri(new Uri(_baseUrl + (_baseUrl.EndsWith("/") ? "" : "/")), path).ToString();
            List<string> _queryParameters = new List<string>();
            if (query != null)
            {
                foreach (var _pair in query)
                {
                    if (_pair.Value != null)
                    {
                        // Only values are escaped; keys are used as given. Pairs with null values
                        // are skipped, and when nothing remains no question mark is added.
                        _queryParameters.Add(string.Format("{0}={1}", _pair.Key, Uri.EscapeDataString(_pair.Value)));
                    }
                }
            }
            if (_queryParameters.Count > 0)
            {
                _url += "?" + string.Join("&", _queryParameters);
            }
            var _httpRequest = new HttpRequestMessage(method, _url);
            HttpResponseMessage _httpResponse = null;
            if (customHeaders != null)
            {
                foreach (var _header in customHeaders)
                {
                    // Header values go in as given, without format checks, and a header the
                    // request refuses is silently not added.
                    _httpRequest.Headers.TryAddWithoutValidation(_header.Key, _header.Value);
                }
            }
            string _requestContent = null;
            if (body != null)
            {
                // The serialized text is kept in _requestContent so the error path can attach it
                // to the exception.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            // Cancellation is checked before sending and again after the response arrives, so a
            // cancel between the two skips reading the body.
            cancellationToken.ThrowIfCancellationRequested();
            _httpResponse = await HttpClient.SendAsync(_httpRequest, cancellationToken).ConfigureAwait(false);
            HttpStatusCode _statusCode = _httpResponse.StatusCode;
            cancellationToken.ThrowIfCancellationRequested();
            // The body is read before the status check so a failed call still carries the server's
            // response text in the exception.
            string _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
            // Only exactly 200 counts as success; 201, 204 and any redirect not followed by the
            // handler all throw.
            if ((int)_statusCode != 200)
            {
                var ex = new HttpOperationException(string.Format("Operation returned an invalid status code '{0}'", _statusCode));
                ex.Request = new HttpRequestMessageWrapper(_httpRequest, _requestContent);
                ex.Response = new HttpResponseMessageWrapper(_httpResponse, _responseContent);
                // Both messages are disposed before throwing; the exception keeps the request and
                // response text read above.
                _httpRequest.Dispose();
                _httpResponse.Dispose();
                throw ex;
            }
            // On success the request and response are not disposed here; they travel inside the
            // result the caller receives.
            var _result = new HttpOperationResponse<T>();
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            try
            {
                _result.Body = SafeJsonConvert.DeserializeObject<T>(_responseContent, DeserializationSettings);
            }
            catch (JsonException ex)
            {
                _httpRequest.Dispose();
                _httpResponse.Dispose();
                // A body that isn't valid JSON for T becomes SerializationException carrying the
                // raw text, after the messages are disposed.
                throw new SerializationException("Unable to deserialize the response.", _responseContent, ex);
            }
            return _result;
        }
    }
}
