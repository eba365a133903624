/*
 * Runs the app's sync as a scheduled Android job. OnStartJob starts a Sync on a thread-pool task
 * and returns at once, and the Sync's SyncEventDone event later calls JobFinished with the
 * parameters kept in jobParameters. The job asks to be rescheduled both when the sync ends and
 * when the system stops it.
 */
using Android.App;
using Android.App.Job;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Util;
using Android.Widget;
using migapp;
using System.Threading.Tasks;

namespace com.dorlelor.mig7app
{
    [Service(Name = "com.dorlelor.mig7app.BackgroundService", Permission = "android.permission.BIND_JOB_SERVICE")]
    public class BackgroundService : JobService
    {
        private JobParameters jobParameters;

        public override bool OnStartJob(JobParameters jobParams)
        {
            jobParameters = jobParams;

            Task.Run(() =>
            {
                Log.Debug("MIGAppService", "OnStartJob Task.Run");

                Sync sync = new Sync(this);
                sync.SyncEventDone -= Sync_SyncEventDone;
                sync.SyncEventDone += Sync_SyncEventDone;
                sync.StartSyncro(0, false, null);
            });

            // Returning true tells the scheduler that work goes on after this call, so the job
            // stays active until JobFinished is called.
            return true; // Indica che il lavoro è stato avviato
        }

        void Sync_SyncEventDone(bool positive)
        {
            // Called whatever positive says, and passes true, so the job is rescheduled even after
            // a successful sync.
            JobFinished(jobParameters, true);
        }

        public override bool OnStopJob(JobParameters jobParams)
        {
            Log.Debug("MIGAppService", "OnStopJob");
            JobFinished(jobParams, true);
            return true; // Restituisci true se desideri che il job sia rischedulato
        }
    }
}
