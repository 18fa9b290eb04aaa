// Stand-in for SharpBits.Base (the managed wrapper of the Windows Background Intelligent Transfer Service),
// which no registry serves and whose COM service does not exist outside Windows. Only the members that
// RalbenexUpdateBitsManager and RalbenexUpdateJob call. Jobs really transfer their files over HTTP on a background
// thread: GET for downloads (into a temporary file that Complete renames), PUT of the file content for uploads. As
// with BITS, a job is created suspended, runs after Resume, retries after a transient error (connection failure or
// 5xx answer), stops in Error on a 4xx answer, and its downloaded files appear under their local names only when
// Complete is called. As BITS's queue, the jobs outlive the process: each is kept, with its files, progress and
// credentials (the password protected for the current user), as a small text file in the BitsJobs folder beside the
// program, read back when the next process starts; the jobs that were transferring start again (a file not finished
// from its beginning).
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

        /// <summary>The jobs kept by an earlier process come back; those that were running start again.</summary>
        static BitsManager()
        {
            foreach (BitsJob job in BitsJob.Load())
            {
                Queue.Add(job);
                if (job.State != JobState.Suspended && job.State != JobState.Error && job.State != JobState.Transferred)
                    job.Restart();
            }
        }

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
                Save();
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
                Save();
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
                TryDelete(FilePath);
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
                TryDelete(FilePath);
            }
        }

        public void Dispose() { }

        /// <summary>A job that was running when its process ended: queued again.</summary>
        internal void Restart()
        {
            State = JobState.Suspended;
            Resume();
        }

        private static readonly string Folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BitsJobs");

        private string FilePath { get { return Path.Combine(Folder, JobId + ".job"); } }

        private static string Escape(object value) { return Uri.EscapeDataString(Convert.ToString(value) ?? string.Empty); }

        /// <summary>A password as the job's file keeps it: protected for the current user, as BITS keeps its credentials.</summary>
        private static string Protect(string password)
        {
            return Convert.ToBase64String(System.Security.Cryptography.ProtectedData.Protect(Encoding.UTF8.GetBytes(password ?? string.Empty), null, System.Security.Cryptography.DataProtectionScope.CurrentUser));
        }

        private static string Unprotect(string text)
        {
            return Encoding.UTF8.GetString(System.Security.Cryptography.ProtectedData.Unprotect(Convert.FromBase64String(text), null, System.Security.Cryptography.DataProtectionScope.CurrentUser));
        }

        /// <summary>Writes the job's file (one "name=value" a line), under the queue's lock.</summary>
        private void Save()
        {
            List<string> lines = new List<string> { "JobId=" + JobId, "DisplayName=" + Escape(DisplayName), "Description=" + Escape(Description),
                "JobType=" + JobType, "Priority=" + Priority, "State=" + State, "ProxyUsage=" + ProxySettings.ProxyUsage,
                "ProxyList=" + Escape(ProxySettings.ProxyList), "ErrorCount=" + ErrorCount, "BytesTotal=" + Progress.BytesTotal,
                "BytesTransferred=" + Progress.BytesTransferred, "FilesTransferred=" + Progress.FilesTransferred };
            if (Error != null)
                lines.Add("Error=" + string.Join("|", Error.ErrorCode, Escape(Error.Description), Error.ErrorContext, Escape(Error.ContextDescription)));
            lines.AddRange(_files.Select(f => "File=" + string.Join("|", f.Done, f.Bytes, Escape(f.RemoteName), Escape(f.LocalName))));
            lines.AddRange(_credentials.Select(c => "Credentials=" + string.Join("|", c.AuthenticationTarget, c.AuthenticationScheme, Escape(c.UserName), Escape(Protect(c.Password)))));
            Directory.CreateDirectory(Folder);
            File.WriteAllLines(FilePath + ".tmp", lines);
            if (File.Exists(FilePath))
                File.Replace(FilePath + ".tmp", FilePath, null);
            else
                File.Move(FilePath + ".tmp", FilePath);
        }

        /// <summary>The jobs of the queue's folder, as their files hold them.</summary>
        internal static IEnumerable<BitsJob> Load()
        {
            foreach (string path in Directory.Exists(Folder) ? Directory.GetFiles(Folder, "*.job") : new string[0])
            {
                ILookup<string, string[]> values = File.ReadAllLines(path).Select(l => l.Split(new[] { '=' }, 2))
                    .ToLookup(p => p[0], p => p[1].Split('|').Select(Uri.UnescapeDataString).ToArray());
                Func<string, string> value = name => values[name].First()[0];
                BitsJob job = new BitsJob(value("DisplayName"), (JobType)Enum.Parse(typeof(JobType), value("JobType")))
                {
                    JobId = new Guid(value("JobId")), Description = value("Description"), Priority = (JobPriority)Enum.Parse(typeof(JobPriority), value("Priority")),
                    State = (JobState)Enum.Parse(typeof(JobState), value("State")), ErrorCount = uint.Parse(value("ErrorCount"))
                };
                job.ProxySettings.ProxyUsage = (ProxyUsage)Enum.Parse(typeof(ProxyUsage), value("ProxyUsage"));
                job.ProxySettings.ProxyList = value("ProxyList");
                foreach (string[] f in values["File"])
                    job._files.Add(new BitsFile(f[2], f[3]) { Done = bool.Parse(f[0]), Bytes = long.Parse(f[1]) });
                foreach (string[] c in values["Credentials"])
                    job._credentials.Add(new BitsCredentials { AuthenticationTarget = (AuthenticationTarget)Enum.Parse(typeof(AuthenticationTarget), c[0]),
                        AuthenticationScheme = (AuthenticationScheme)Enum.Parse(typeof(AuthenticationScheme), c[1]), UserName = c[2], Password = Unprotect(c[3]) });
                foreach (string[] e in values["Error"])
                    job.Error = new BitsError { ErrorCode = int.Parse(e[0]), Description = e[1], ErrorContext = (ErrorContext)Enum.Parse(typeof(ErrorContext), e[2]), ContextDescription = e[3] };
                job.Progress = new JobProgress { BytesTotal = ulong.Parse(value("BytesTotal")), BytesTransferred = ulong.Parse(value("BytesTransferred")),
                    FilesTotal = (uint)job._files.Count, FilesTransferred = uint.Parse(value("FilesTransferred")) };
                yield return job;
            }
        }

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
                Save();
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
                        lock (BitsManager.Sync)
                        {
                            if (!Current(run)) return;
                            file.Done = true;
                            Progress.FilesTransferred++;
                            Save();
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
