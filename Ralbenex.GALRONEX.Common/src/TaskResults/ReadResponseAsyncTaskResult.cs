namespace Ralbenex.GALRONEX.Common.TaskResults
{
    /// <summary>
    /// The result of reading a web response to a file: ContentPath names the file that holds
    /// the response body, which a later step (AnnexesActeController) may replace by a rewritten
    /// copy.
    /// </summary>
    public class ReadResponseAsyncTaskResult
    {
        public ReadResponseAsyncTaskResult(string contentPath)
        {
            ContentPath = contentPath;
        }

        public string ContentPath { get; private set; }

        public void SetContentPath(string contentPath)
        {
            ContentPath = contentPath;
        }
    }
}
