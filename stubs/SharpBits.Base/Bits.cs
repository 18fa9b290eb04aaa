// Stand-in for SharpBits.Base (the managed wrapper of the Windows Background Intelligent Transfer Service),
// which no registry serves and whose COM service does not exist outside Windows. Only the members that
// RalbenexUpdateBitsManager and RalbenexUpdateJob call. Jobs live in one queue per process and really transfer
// their files over HTTP on a background thread: GET for downloads (into a temporary file that Complete renames),
// PUT of the file content for uploads. As with BITS, a job is created suspended, runs after Resume, retries after
// a transient error (connection failure or 5xx answer), stops in Error on a 4xx answer, and its downloaded files
// appear under their local names only when Complete is called.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace SharpBits.Base
{
    public enum JobState { Queued, Connecting, Transferring, Suspended, Error, TransientError, Transferred, Acknowledged, Cancelled }

    public enum JobType { Download, Upload, UploadReply }

    public enum JobPriority { ForeGround, High, Normal, Low }

    public enum ProxyUsage { Preconfig, NoProxy, Override, AutoDetect }

    public enum AuthenticationScheme { Basic, Digest, Ntlm, Negotiate, Passport }

    public enum AuthenticationTarget { Server, Proxy }

    public enum ErrorContext { None, Unknown, GeneralQueueManager, QueueManagerNotification, LocalFile, RemoteFile, GeneralTransport, RemoteApplication }

    public class BitsCredentials
    {
        public AuthenticationScheme AuthenticationScheme { get; set; }
        public AuthenticationTarget AuthenticationTarget { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }

    public class BitsFileInfo
    {
        public BitsFileInfo(string remoteName, string localName)
        {
            RemoteName = remoteName;
            LocalName = localName;
        }

        public string RemoteName { get; private set; }
        public string LocalName { get; private set; }
    }

    public class BitsFile
    {
        internal BitsFile(string remoteName, string localName)
        {
            RemoteName = remoteName;
            LocalName = localName;
        }

        public string RemoteName { get; private set; }
        public string LocalName { get; private set; }
        internal bool Done { get; set; }
        internal long Bytes { get; set; }
        internal string TemporaryName { get { return LocalName + ".bits.tmp"; } }
    }

    public class BitsFiles : List<BitsFile>
    {
        internal BitsFiles(IEnumerable<BitsFile> files) : base(files) { }
    }

    public class BitsJobs : Dictionary<Guid, BitsJob>
    {
    }

    public class JobProgress
    {
        public ulong BytesTotal { get; internal set; }
        public ulong BytesTransferred { get; internal set; }
        public uint FilesTotal { get; internal set; }
        public uint FilesTransferred { get; internal set; }
    }

    public class BitsError
    {
        public int ErrorCode { get; internal set; }
        public string Description { get; internal set; }
        public ErrorContext ErrorContext { get; internal set; }
        public string ContextDescription { get; internal set; }
        public BitsFile File { get; internal set; }
    }

    public class ProxySettings
    {
        public ProxyUsage ProxyUsage { get; set; }
        public string ProxyList { get; set; }
        public string ProxyBypassList { get; set; }

        /// <summary>Applies the settings to the job (they are read when each transfer starts).</summary>
        public void Update() { }
    }

    public class NotificationEventArgs : EventArgs
    {
        internal NotificationEventArgs(BitsJob job) { Job = job; }
        public BitsJob Job { get; private set; }
    }

    public class ErrorNotificationEventArgs : NotificationEventArgs
    {
        internal ErrorNotificationEventArgs(BitsJob job, BitsError error) : base(job) { Error = error; }
        public BitsError Error { get; private set; }
    }

    public class BitsManager : IDisposable
    {
        internal static readonly object Sync = new object();
        internal static readonly List<BitsJob> Queue = new List<BitsJob>();
        private static readonly List<BitsManager> Managers = new List<BitsManager>();

        /// <summary>Delay before a job in transient error tries again.</summary>
        public static TimeSpan RetryDelay = TimeSpan.FromSeconds(10);

        public BitsManager()
        {
            lock (Sync) Managers.Add(this);
        }

        public event EventHandler<NotificationEventArgs> OnJobTransferred;
        public event EventHandler<NotificationEventArgs> OnJobModified;
        public event EventHandler<ErrorNotificationEventArgs> OnJobError;

        public BitsJob CreateJob(string displayName, JobType jobType)
        {
            BitsJob job = new BitsJob(displayName, jobType);
            lock (Sync) Queue.Add(job);
            return job;
        }

        public BitsJobs EnumJobs()
        {
            BitsJobs jobs = new BitsJobs();
            lock (Sync)
                foreach (BitsJob job in Queue)
                    jobs.Add(job.JobId, job);
            return jobs;
        }

        public void Dispose()
        {
            lock (Sync) Managers.Remove(this);
        }

        internal static void Notify(BitsJob job, JobState state)
        {
            BitsManager[] managers;
            lock (Sync) managers = Managers.ToArray();
            foreach (BitsManager manager in managers)
            {
                try
                {
                    if (manager.OnJobModified != null)
                        manager.OnJobModified(manager, new NotificationEventArgs(job));
                    if (state == JobState.Transferred && manager.OnJobTransferred != null)
                        manager.OnJobTransferred(manager, new NotificationEventArgs(job));
                    if (state == JobState.Error && manager.OnJobError != null)
                        manager.OnJobError(manager, new ErrorNotificationEventArgs(job, job.Error));
                }
                catch
                {
                    // a subscriber's failure does not stop the transfer engine
                }
            }
        }
    }

    public class BitsJob : IDisposable
    {
        private readonly List<BitsFile> _files = new List<BitsFile>();
        private readonly List<BitsCredentials> _credentials = new List<BitsCredentials>();
        private int _run;
        private HttpWebRequest _request;

        internal BitsJob(string displayName, JobType jobType)
        {
            JobId = Guid.NewGuid();
            DisplayName = displayName;
            JobType = jobType;
            State = JobState.Suspended;
            Priority = JobPriority.Normal;
            ProxySettings = new ProxySettings { ProxyUsage = ProxyUsage.Preconfig };
            Progress = new JobProgress();
        }

        public Guid JobId { get; private set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public JobType JobType { get; private set; }
        public JobPriority Priority { get; set; }
        public JobState State { get; private set; }
        public ProxySettings ProxySettings { get; private set; }
        public JobProgress Progress { get; private set; }
        public BitsError Error { get; private set; }
        public uint ErrorCount { get; private set; }

        public void AddCredentials(BitsCredentials credentials)
        {
            lock (BitsManager.Sync) _credentials.Add(credentials);
        }

        public void AddFile(string remoteName, string localName)
        {
            lock (BitsManager.Sync)
            {
                if (JobType != JobType.Download && _files.Count > 0)
                    throw new InvalidOperationException("An upload job holds a single file.");
                _files.Add(new BitsFile(remoteName, localName));
                Progress.FilesTotal = (uint)_files.Count;
                if (JobType != JobType.Download && File.Exists(localName))
                    Progress.BytesTotal = (ulong)new FileInfo(localName).Length;
            }
        }

        public void AddFile(BitsFileInfo fileInfo)
        {
            AddFile(fileInfo.RemoteName, fileInfo.LocalName);
        }

        public BitsFiles EnumFiles()
        {
            lock (BitsManager.Sync) return new BitsFiles(_files);
        }

        public void Suspend()
        {
            lock (BitsManager.Sync)
            {
                if (State == JobState.Acknowledged || State == JobState.Cancelled || State == JobState.Transferred)
                    return;
                StopTransfer();
                State = JobState.Suspended;
            }
            BitsManager.Notify(this, JobState.Suspended);
        }

        public void Resume()
        {
            lock (BitsManager.Sync)
            {
                if (State != JobState.Suspended && State != JobState.Error && State != JobState.TransientError)
                    return;
                if (_files.Count == 0)
                    throw new InvalidOperationException("The job holds no file.");
                State = JobState.Queued;
                int run = ++_run;
                Thread thread = new Thread(() => Transfer(run)) { IsBackground = true, Name = "BITS " + DisplayName };
                thread.Start();
            }
        }

        public void Cancel()
        {
            lock (BitsManager.Sync)
            {
                if (State == JobState.Acknowledged || State == JobState.Cancelled)
                    return;
                StopTransfer();
                State = JobState.Cancelled;
                BitsManager.Queue.Remove(this);
                if (JobType == JobType.Download)
                    foreach (BitsFile file in _files)
                        TryDelete(file.TemporaryName);
            }
        }

        /// <summary>Ends the job: the downloaded files take their local names and the job leaves the queue.</summary>
        public void Complete()
        {
            lock (BitsManager.Sync)
            {
                if (State == JobState.Acknowledged || State == JobState.Cancelled)
                    return;
                StopTransfer();
                if (JobType == JobType.Download)
                {
                    foreach (BitsFile file in _files)
                    {
                        if (file.Done && File.Exists(file.TemporaryName))
                        {
                            TryDelete(file.LocalName);
                            File.Move(file.TemporaryName, file.LocalName);
                        }
                    }
                }
                State = JobState.Acknowledged;
                BitsManager.Queue.Remove(this);
            }
        }

        public void Dispose() { }

        private void StopTransfer()
        {
            _run++;
            HttpWebRequest request = _request;
            if (request != null)
            {
                try { request.Abort(); } catch { }
            }
        }

        private static void TryDelete(string path)
        {
            try { if (File.Exists(path)) File.Delete(path); } catch { }
        }

        private bool Current(int run)
        {
            return run == _run;
        }

        private void SetState(int run, JobState state)
        {
            lock (BitsManager.Sync)
            {
                if (!Current(run)) return;
                State = state;
            }
            BitsManager.Notify(this, state);
        }

        private void Transfer(int run)
        {
            while (true)
            {
                SetState(run, JobState.Connecting);
                BitsFile current = null;
                try
                {
                    foreach (BitsFile file in EnumFiles())
                    {
                        if (file.Done)
                            continue;
                        current = file;
                        if (!Current(run)) return;
                        if (JobType == JobType.Download)
                            Download(run, file);
                        else
                            Upload(run, file);
                        if (!Current(run)) return;
                        lock (BitsManager.Sync)
                        {
                            file.Done = true;
                            Progress.FilesTransferred++;
                        }
                    }
                    SetState(run, JobState.Transferred);
                    return;
                }
                catch (Exception ex)
                {
                    if (!Current(run)) return;
                    HttpWebResponse response = (ex as WebException) != null ? ((WebException)ex).Response as HttpWebResponse : null;
                    int status = response == null ? 0 : (int)response.StatusCode;
                    lock (BitsManager.Sync)
                    {
                        ErrorCount++;
                        Error = new BitsError
                        {
                            ErrorCode = status != 0 ? status : ex.HResult,
                            Description = ex.Message,
                            ErrorContext = status != 0 ? ErrorContext.RemoteFile : (ex is IOException ? ErrorContext.LocalFile : ErrorContext.GeneralTransport),
                            ContextDescription = status != 0 ? "HTTP " + status : ex.GetType().Name,
                            File = current
                        };
                    }
                    bool permanent = (status >= 400 && status < 500) || ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException;
                    SetState(run, permanent ? JobState.Error : JobState.TransientError);
                    if (permanent)
                        return;
                    Thread.Sleep(BitsManager.RetryDelay);
                    if (!Current(run)) return;
                }
            }
        }

        private HttpWebRequest CreateRequest(string url, string method)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            switch (ProxySettings.ProxyUsage)
            {
                case ProxyUsage.NoProxy:
                    request.Proxy = new WebProxy();
                    break;
                case ProxyUsage.Override:
                    WebProxy proxy = new WebProxy("http://" + ProxySettings.ProxyList.Split(';', ' ')[0]);
                    BitsCredentials proxyCredentials = _credentials.LastOrDefault(c => c.AuthenticationTarget == AuthenticationTarget.Proxy);
                    if (proxyCredentials != null)
                        proxy.Credentials = new NetworkCredential(proxyCredentials.UserName, proxyCredentials.Password);
                    request.Proxy = proxy;
                    break;
            }
            BitsCredentials server = _credentials.LastOrDefault(c => c.AuthenticationTarget == AuthenticationTarget.Server);
            if (server != null)
            {
                string token = Convert.ToBase64String(Encoding.UTF8.GetBytes(server.UserName + ":" + server.Password));
                request.Headers[HttpRequestHeader.Authorization] = "Basic " + token;
            }
            _request = request;
            return request;
        }

        private void Download(int run, BitsFile file)
        {
            HttpWebRequest request = CreateRequest(file.RemoteName, "GET");
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                SetState(run, JobState.Transferring);
                lock (BitsManager.Sync)
                {
                    // a file that starts again is counted again from zero
                    ulong done = (ulong)_files.Where(f => f.Done).Sum(f => f.Bytes);
                    Progress.BytesTransferred = done;
                    Progress.BytesTotal = done + (ulong)Math.Max(0, response.ContentLength);
                }
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file.LocalName)));
                using (Stream source = response.GetResponseStream())
                using (FileStream target = File.Create(file.TemporaryName))
                {
                    Copy(run, source, target);
                    file.Bytes = target.Length;
                }
            }
        }

        private void Upload(int run, BitsFile file)
        {
            HttpWebRequest request = CreateRequest(file.RemoteName, "PUT");
            using (FileStream source = File.OpenRead(file.LocalName))
            {
                request.ContentLength = source.Length;
                SetState(run, JobState.Transferring);
                lock (BitsManager.Sync) Progress.BytesTransferred = 0;
                using (Stream target = request.GetRequestStream())
                    Copy(run, source, target);
            }
            using (request.GetResponse()) { }
        }

        private void Copy(int run, Stream source, Stream target)
        {
            byte[] buffer = new byte[65536];
            int read;
            while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
            {
                if (!Current(run))
                    throw new OperationCanceledException();
                target.Write(buffer, 0, read);
                lock (BitsManager.Sync) Progress.BytesTransferred += (ulong)read;
            }
        }
    }
}
