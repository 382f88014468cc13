/*
 * Runs sketch compile and upload through a ValvivelBuilder on a background thread and re-raises
 * the builder's progress as step-specific events. StartUpload and StartAutoUpload store their
 * settings in fields and start a new thread. The thread body creates a fresh ValvivelBuilder,
 * subscribes its handlers, calls UploadSketch in a loop until a flag ends it, then unsubscribes
 * and reports how the run ended. The handlers set _failed and fill Results, and the loop reads
 * both, so each loop exit depends on what the handlers saw during the last UploadSketch call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Diagnostics;

namespace VALVIVEL.PrireVan.Logic.Build
{
    public class ValvivelBuildThread
    {
        ValvivelProfile _profile;
        ValvivelBuilder _builder;
        Thread _thread;
        string _comPort;
        int _baudRate;
        bool _compile;
        bool _verify;
        long _durationTimeMs;
        long _durationUploads;
        /// <summary>
        /// Each thread body resets these three flags at its start; any one of them being true ends
        /// its upload loop.
        /// </summary>
        bool _done, _cancel, _failed;

        public ValvivelBuildThread()
        {
            Results = new List<ValvivelBuildProgress>();
        }


        #region Events

        public event EventHandler ThreadStarted;
        public event EventHandler ThreadFinished;
        public event EventHandler ThreadFailed;
        public event EventHandler ThreadCancelled;

        public event EventHandler<ValvivelBuildProgress> CompileStarted;
        public event EventHandler<ValvivelBuildProgress> CompileUpdated;
        public event EventHandler<ValvivelBuildProgress> CompileFinished;

        public event EventHandler<ValvivelBuildProgress> UploadStarted;
        public event EventHandler<ValvivelBuildProgress> UploadUpdated;
        public event EventHandler<ValvivelBuildProgress> UploadFinished;

        public event EventHandler<ValvivelBuildProgress> VerifyStarted;
        public event EventHandler<ValvivelBuildProgress> VerifyUpdated;
        public event EventHandler<ValvivelBuildProgress> VerifyFinished;

        #endregion


        #region Upload

        public void StartUpload(ValvivelProfile profile, string comPort, bool compile)
        {
            _profile = profile;
            _comPort = comPort;
            _compile = compile;
            // Manual upload always uses 57600 baud and verification, and zeroes the limits that
            // only the auto-upload loop reads.
            _baudRate = 57600;
            _verify = true;
            _durationTimeMs = 0;
            _durationUploads = 0;
            _thread = new Thread(StartUploadThread);
            _thread.Start();
        }

        private void StartUploadThread()
        {
            Stopwatch progressTimer = Stopwatch.StartNew();
            _builder = new ValvivelBuilder(_profile);
            _builder.Started += UploadBuilderStarted;
            _builder.Updated += UploadBuilderUpdated;
            _builder.Finished += UploadBuilderFinished;
            // Results is replaced rather than cleared, so a list reference taken before this point
            // is not the one this run fills.
            Results = new List<ValvivelBuildProgress>();
            _done = false;
            _cancel = false;
            _failed = false;
            ThreadStarted.Raise(this);
            // A compile error reported here sets _failed, so the loop below is skipped and
            // ThreadFailed is raised.
            if (_compile) _builder.CompileSketch();
            while (!_done && !_cancel && !_failed)
            {
                _builder.UploadSketch(_comPort, _baudRate, _verify);
                // In this mode only Verify results are added to Results, so the run is done once
                // any verification reports Success; a verify that ends with neither Success nor
                // Error is retried after a 2 s pause.
                _done = Results.Any(i => i.Status == ValvivelBuildStatus.Success);
                if (!_done && !_cancel && !_failed) Thread.Sleep(2000);
            }
            progressTimer.Stop();
            _builder.Started -= UploadBuilderStarted;
            _builder.Updated -= UploadBuilderUpdated;
            _builder.Finished -= UploadBuilderFinished;
            _builder = null;
            // When more than one flag is set, success takes precedence over failure, and failure
            // over cancel.
            if (_done) ThreadFinished.Raise(this);
            else if (_failed) ThreadFailed.Raise(this);
            else if (_cancel) ThreadCancelled.Raise(this);
        }

        private void UploadBuilderStarted(object sender, ValvivelBuildProgress e)
        {
            if (e.Step == ValvivelBuildStep.Compile) CompileStarted.Raise(this, e);
            else if (e.Step == ValvivelBuildStep.Upload) UploadStarted.Raise(this, e);
            else if (e.Step == ValvivelBuildStep.Verify) VerifyStarted.Raise(this, e);
        }

        private void UploadBuilderUpdated(object sender, ValvivelBuildProgress e)
        {
            if (e.Step == ValvivelBuildStep.Compile) CompileUpdated.Raise(this, e);
            else if (e.Step == ValvivelBuildStep.Upload) UploadUpdated.Raise(this, e);
            else if (e.Step == ValvivelBuildStep.Verify) VerifyUpdated.Raise(this, e);
        }

        /// <summary>
        /// An Error status on compile or upload ends the manual loop as failed; Verify results are
        /// recorded instead, since the loop decides success from them.
        /// </summary>
        private void UploadBuilderFinished(object sender, ValvivelBuildProgress e)
        {
            if (e.Step == ValvivelBuildStep.Compile)
            {
                CompileFinished.Raise(this, e);
                if (e.Status == ValvivelBuildStatus.Error) _failed = true;
            }
            else if (e.Step == ValvivelBuildStep.Upload)
            {
                UploadFinished.Raise(this, e);
                if (e.Status == ValvivelBuildStatus.Error) _failed = true;
            }
            else if (e.Step == ValvivelBuildStep.Verify)
            {
                Results.Add(e);
                VerifyFinished.Raise(this, e);
            }
        }

        #endregion


        #region AutoUpload

        /// <summary>
        /// Unlike StartUpload, this raises no ThreadStarted event, always compiles first and
        /// forwards only the builder's Finished events.
        /// </summary>
        public void StartAutoUpload(ValvivelProfile profile, string comPort, int baudRate, bool verify, long durationTimeMs, long durationUploads)
        {
            _profile = profile;
            _comPort = comPort;
            _baudRate = baudRate;
            _verify = verify;
            _durationTimeMs = durationTimeMs;
            _durationUploads = durationUploads;
            _thread = new Thread(StartAutoUploadThread);
            _thread.Start();
        }

        /// <summary>
        /// Keeps uploading until the upload count or time limit is reached or Stop is called. With
        /// both limits zero or below it runs until Stop. Upload errors do not end the loop here; a
        /// failed compile ends it before the first upload, as in the manual upload.
        /// </summary>
        private void StartAutoUploadThread()
        {
            Stopwatch progressTimer = Stopwatch.StartNew();
            _builder = new ValvivelBuilder(_profile);
            _builder.Finished += AutoUploadBuilderFinished;
            Results = new List<ValvivelBuildProgress>();
            _done = false;
            _cancel = false;
            _failed = false;
            _builder.CompileSketch();
            while (!_done && !_cancel && !_failed)
            {
                _builder.UploadSketch(_comPort, _baudRate, _verify);
                // Only Upload entries are counted, so with _durationUploads 3 the loop stops after
                // the third finished upload. The time limit is checked only after an upload
                // returns, so a run can overrun it by up to one upload.
                if (_durationUploads > 0 && Results.Count(i => i.Step == ValvivelBuildStep.Upload) >= _durationUploads) _done = true;
                else if (_durationTimeMs > 0 && progressTimer.ElapsedMilliseconds >= _durationTimeMs) _done = true;
            }
            _builder.Finished -= AutoUploadBuilderFinished;
            _builder = null;
            progressTimer.Stop();
            // Raises ThreadFailed after a failed compile, else ThreadFinished, even after a cancel.
            if (_failed) ThreadFailed.Raise(this);
            else ThreadFinished.Raise(this);
        }

        /// <summary>
        /// Upload and Verify results both go into Results, which the upload count limit is read
        /// from; a successful compile is not forwarded.
        /// </summary>
        private void AutoUploadBuilderFinished(object sender, ValvivelBuildProgress e)
        {
            if (e.Step == ValvivelBuildStep.Upload)
            {
                Results.Add(e);
                UploadFinished.Raise(this, e);
            }
            else if (e.Step == ValvivelBuildStep.Verify)
            {
                Results.Add(e);
                VerifyFinished.Raise(this, e);
            }
            else if (e.Step == ValvivelBuildStep.Compile && e.Status == ValvivelBuildStatus.Error) _failed = true;
        }

        #endregion

        /// <summary>
        /// The loop sees _cancel only after the current UploadSketch call returns.
        /// </summary>
        public void Stop()
        {
            _cancel = true;
            _builder.Cancel();
        }

        public List<ValvivelBuildProgress> Results { get; set; }
    }
}
