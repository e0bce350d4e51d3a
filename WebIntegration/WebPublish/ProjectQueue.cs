using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using TORLATIX.ValvaRia.WebIntegration.Model;

namespace TORLATIX.ValvaRia.WebIntegration.WebPublish
{
    /// <summary>
    /// A queue of projects that one background thread works through, one project at a time. A queued
    /// project can be cancelled until its turn comes. Events and callbacks go to the thread that
    /// queued the last project, when it has a message loop.
    /// </summary>
    public abstract class ProjectQueue
    {
        private readonly object m_sync = new object();
        private readonly List<ProjectInfo> m_queue = new List<ProjectInfo>();
        private readonly HashSet<ProjectInfo> m_cancelled = new HashSet<ProjectInfo>();
        private ProjectInfo m_current;
        private bool m_running;
        private SynchronizationContext m_context;

        /// <summary>True while a project is queued or being worked on.</summary>
        protected bool InProgress
        {
            get { lock (m_sync) return m_current != null || m_queue.Count > m_cancelled.Count; }
        }

        /// <summary>The queued projects not cancelled, and the one being worked on.</summary>
        protected List<ProjectInfo> Pending
        {
            get { lock (m_sync) return m_queue.Where(p => !m_cancelled.Contains(p)).Concat(m_current == null ? new ProjectInfo[0] : new[] { m_current }).ToList(); }
        }

        /// <summary>Prepares and queues the project; false when it is already queued or being worked on.</summary>
        protected bool Enqueue(ProjectInfo project, Action prepare = null)
        {
            if (IsPending(project)) return false;
            prepare?.Invoke();
            lock (m_sync)
            {
                if (IsPending(project)) return false;
                m_context = SynchronizationContext.Current ?? m_context;
                m_cancelled.Remove(project);
                m_queue.Remove(project);
                m_queue.Add(project);
                if (!m_running)
                {
                    m_running = true;
                    new Thread(Run) { IsBackground = true, Name = GetType().Name }.Start();
                }
                return true;
            }
        }

        private bool IsPending(ProjectInfo project)
        {
            lock (m_sync) return m_current == project || (m_queue.Contains(project) && !m_cancelled.Contains(project));
        }

        /// <summary>Takes a queued project out before its turn; false once its turn has come.</summary>
        public bool RemoveProjectFromQueue(ProjectInfo project)
        {
            lock (m_sync)
            {
                return m_queue.Contains(project) && m_cancelled.Add(project);
            }
        }

        /// <summary>
        /// Puts the given projects, loaded anew, in the place of queued or running ones with the same id,
        /// with their state, so that they show the rest of the work.
        /// </summary>
        public void UpdateProjectStatus(IEnumerable<ProjectInfo> projects)
        {
            lock (m_sync)
            {
                foreach (var project in projects)
                {
                    var old = m_queue.Concat(new[] { m_current }).FirstOrDefault(p => p != null && p != project && p.ProjectId == project.ProjectId);
                    if (old == null) continue;
                    project.UploadStatus = old.UploadStatus;
                    project.DownloadStatus = old.DownloadStatus;
                    project.Progress = old.Progress;
                    project.UploadingText = old.UploadingText;
                    if (old == m_current) m_current = project;
                    else m_queue[m_queue.IndexOf(old)] = project;
                    if (m_cancelled.Remove(old)) m_cancelled.Add(project);
                }
            }
        }

        /// <summary>
        /// Changes the project being worked on (the latest object shown for it). A screen that shows it
        /// and has closed does not stop the work.
        /// </summary>
        protected void Update(Action<ProjectInfo> change)
        {
            ProjectInfo project;
            lock (m_sync) project = m_current;
            try
            {
                change(project);
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Sends or fetches the files one by one: shows each file's name (as the upload text) and the
        /// progress by bytes; move gets a file with its name and gives the bytes that it moved.
        /// </summary>
        protected void Transfer<T>(IEnumerable<T> files, Func<T, long> size, Func<T, string> name, Func<T, string, long> move)
        {
            long total = files.Sum(size), done = 0;
            foreach (var file in files)
            {
                var text = name(file);
                Update(p => p.UploadingText = text);
                done += move(file, text);
                Update(p => p.Progress = total == 0 ? 100 : (int)(done * 100 / total));
            }
        }

        /// <summary>A file's path below the folder, written with '/'.</summary>
        protected static string RelativePath(string folder, string file) => file.Substring(folder.TrimEnd('\\', '/').Length + 1).Replace('\\', '/');

        /// <summary>Runs the action on the thread that queued the last project, or here.</summary>
        protected void Post(Action action)
        {
            if (action == null) return;
            var context = m_context;
            if (context == null) action();
            else context.Post(_ => action(), null);
        }

        /// <summary>Does the work for one project, changing it through Update; throws when the work fails.</summary>
        protected abstract void Process(ProjectInfo project);

        /// <summary>Marks the project being worked on as failed, with the message.</summary>
        protected abstract void Failed(string message);

        /// <summary>Sets a project that was taken out of the queue back to no status.</summary>
        protected abstract void Cancelled(ProjectInfo project);

        private void Run()
        {
            while (true)
            {
                ProjectInfo project;
                bool cancelled;
                lock (m_sync)
                {
                    if (m_queue.Count == 0)
                    {
                        m_running = false;
                        return;
                    }
                    project = m_queue[0];
                    m_queue.RemoveAt(0);
                    cancelled = m_cancelled.Remove(project);
                    m_current = project;
                }
                try
                {
                    if (cancelled) Update(Cancelled);
                    else Process(project);
                }
                catch (Exception e)
                {
                    Failed(e.Message);
                }
                finally
                {
                    lock (m_sync) m_current = null;
                }
            }
        }
    }
}
