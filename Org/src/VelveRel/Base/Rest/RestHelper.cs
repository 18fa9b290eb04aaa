/*
 * Base of the REST clients. Each call builds a new RestClient from the current base URL,
 * Authenticator and certificate flag, and a new request carrying every entry of Headers. Execute
 * logs and throws when a response is not successful, and Read deserializes the body with
 * Newtonsoft.Json or with case-insensitive System.Text.Json, depending on UseNewtonSoftSerializer.
 * ExecutePostAndUploadFileAsync calls the client directly, so it returns failed responses instead
 * of throwing.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace VelveRel.Base.Rest
{
    /// <summary>
    /// Base of the REST clients: a base URL, headers sent with every call, an optional authenticator, and
    /// Get/Post/upload/download helpers over RestSharp. A call that fails throws InvalidOperationException
    /// whose message holds "code=NNN".
    /// </summary>
    public class RestHelper
    {
        /// <summary>
        /// Read each time a client is created, so a change applies from the next call onward.
        /// </summary>
        protected string _baseURLRESTAPI;
        /// <summary>
        /// When true, the client's certificate callback returns true for every server certificate,
        /// so certificate errors do not stop the call.
        /// </summary>
        private readonly bool _ignoreSsl;

        protected ILogger LogMgr { get; }

        /// <summary>Headers added to every request.</summary>
        public Dictionary<string, string> Headers { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Copied into the client options at each call; a change applies from the next call onward.
        /// </summary>
        public IAuthenticator Authenticator { get; set; }

        /// <summary>Bodies and answers go through Newtonsoft.Json rather than RestSharp's serializer.</summary>
        public bool UseNewtonSoftSerializer { get; set; }

        public RestHelper(ILoggerFactory factory, string url, bool ignoreSsl = false)
        {
            // The logger category is the runtime type, so subclasses log under their own name.
            LogMgr = factory.CreateLogger(GetType());
            _baseURLRESTAPI = url;
            _ignoreSsl = ignoreSsl;
        }

        private RestClient CreateClient()
        {
            var options = new RestClientOptions(_baseURLRESTAPI) { Authenticator = Authenticator };
            if (_ignoreSsl)
                options.RemoteCertificateValidationCallback = (sender, certificate, chain, errors) => true;
            return new RestClient(options);
        }

        private RestRequest CreateRequest(string resource, Method method)
        {
            var request = new RestRequest(resource, method);
            // Headers are copied when the request is built; changes made afterwards do not reach a
            // request that has already been built.
            foreach (var header in Headers)
                request.AddHeader(header.Key, header.Value);
            return request;
        }

        private async Task<RestResponse> Execute(RestRequest request, CancellationToken token)
        {
            // The client is disposed once the response is received, so no connection state
            // outlives a call.
            using (var client = CreateClient())
            {
                var response = await client.ExecuteAsync(request, token);
                // A failed call throws with its status in the message; for example a 404 on GET
                // api/x gives "GET api/x failed, code=404 ...". A call that gets no HTTP answer
                // reports code=0.
                if (!response.IsSuccessful)
                {
                    // Only the log line includes the base URL; the exception message holds the
                    // resource alone.
                    LogMgr.LogWarning($"{request.Method} {_baseURLRESTAPI}{request.Resource}: code={(int)response.StatusCode} {response.ErrorMessage}");
                    throw new InvalidOperationException($"{request.Method} {request.Resource} failed, code={(int)response.StatusCode} {response.ErrorMessage}", response.ErrorException);
                }
                return response;
            }
        }

        private T Read<T>(RestResponse response)
        {
            // An empty body gives default(T): null for reference types and 0 for int.
            if (string.IsNullOrEmpty(response.Content))
                return default(T);
            // The System.Text.Json path matches names case-insensitively, so camelCase JSON fills
            // PascalCase properties as Newtonsoft.Json does by default.
            return UseNewtonSoftSerializer
                ? JsonConvert.DeserializeObject<T>(response.Content)
                : System.Text.Json.JsonSerializer.Deserialize<T>(response.Content, new System.Text.Json.JsonSerializerOptions { PropertyNameCaseInsensitive = true });
        }

        /// <summary>GET resource (with the given query parameters) and read the answer as T.</summary>
        public async Task<T> Get<T>(string resource, Dictionary<string, string> parameters = null, CancellationToken token = default)
        {
            var request = CreateRequest(resource, Method.Get);
            if (parameters != null)
                foreach (var p in parameters)
                    request.AddQueryParameter(p.Key, p.Value);
            return Read<T>(await Execute(request, token));
        }

        /// <summary>POST a JSON body, or the form parameters, to resource (with the query parameters) and read the answer as T.</summary>
        public async Task<T> Post<T>(string resource, object body = null, Dictionary<string, string> queryParameters = null, Dictionary<string, string> formParameters = null, CancellationToken token = default)
        {
            var request = CreateRequest(resource, Method.Post);
            if (queryParameters != null)
                foreach (var p in queryParameters)
                    request.AddQueryParameter(p.Key, p.Value);
            if (body != null)
            {
                // With Newtonsoft.Json, the body is serialized here and sent as a JSON string, so
                // RestSharp's own serializer is bypassed.
                if (UseNewtonSoftSerializer)
                    request.AddStringBody(JsonConvert.SerializeObject(body), DataFormat.Json);
                else
                    request.AddJsonBody(body);
            }
            if (formParameters != null)
                foreach (var p in formParameters)
                    request.AddParameter(p.Key, p.Value, ParameterType.GetOrPost);
            return Read<T>(await Execute(request, token));
        }

        /// <summary>POST a file as multipart form data ("file" part) with the form fields.</summary>
        public async Task<RestResponse> ExecutePostAndUploadFileAsync(string resource, Dictionary<string, string> queryParameters, string fileName, string filePath, Stream fileStream, object body, Dictionary<string, string> formParameters, string contentType, CancellationToken token = default)
        {
            var request = CreateRequest(resource, Method.Post);
            // Forces multipart even when there are no form fields besides the file.
            request.AlwaysMultipartFormData = true;
            if (queryParameters != null)
                foreach (var p in queryParameters)
                    request.AddQueryParameter(p.Key, p.Value);
            if (formParameters != null)
                foreach (var p in formParameters)
                    request.AddParameter(p.Key, p.Value, ParameterType.GetOrPost);
            // The body travels as a form field named "body" holding JSON text, not as the request
            // body.
            if (body != null)
                request.AddParameter("body", UseNewtonSoftSerializer ? JsonConvert.SerializeObject(body) : System.Text.Json.JsonSerializer.Serialize(body), ParameterType.GetOrPost);
            byte[] bytes;
            // A given stream takes precedence over filePath; it is read from its current position
            // to its end into memory.
            if (fileStream != null)
            {
                using (var memory = new MemoryStream())
                {
                    await fileStream.CopyToAsync(memory);
                    bytes = memory.ToArray();
                }
            }
            else
                bytes = File.ReadAllBytes(filePath);
            // When fileName is null, the part is named after the last segment of filePath.
            request.AddFile("file", bytes, fileName ?? Path.GetFileName(filePath), contentType);
            // Unlike Get and Post, this does not go through Execute: a failed upload is neither
            // logged nor thrown, so the caller must check the response.
            using (var client = CreateClient())
                return await client.ExecuteAsync(request, token);
        }

        /// <summary>Call resource and return the bytes of its answer; they are also written to the stream when one is given.</summary>
        public async Task<byte[]> ExecuteAndDownloadDataAsync(string resource, Method method, Dictionary<string, string> parameters, Stream target, CancellationToken token = default)
        {
            var request = CreateRequest(resource, method);
            if (parameters != null)
                foreach (var p in parameters)
                    request.AddQueryParameter(p.Key, p.Value);
            // Execute has already thrown on failure; RawBytes may still be null when the answer
            // has no body, and then nothing is written and null is returned.
            var data = (await Execute(request, token)).RawBytes;
            // Writes at the target's current position and does not flush or rewind it.
            if (target != null && data != null)
                await target.WriteAsync(data, 0, data.Length, token);
            return data;
        }
    }
}
