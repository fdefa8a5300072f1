/*
 * Runs UpdaterJob through Quartz's default scheduler every minute, from Run until Quit shuts the
 * scheduler down. Both methods do nothing in development builds.
 */
using Quartz;
using Quartz.Impl;
using Trading.Desktop.Core;
using Trading.Desktop.Jobs;

namespace Trading.Desktop.Helpers
{
    public static class SchedulerHelper
    {
        /// <summary>
        /// Obtained synchronously when the class is first used, so the scheduler already exists
        /// when Run or Quit is called.
        /// </summary>
        private static readonly IScheduler _scheduler = StdSchedulerFactory.GetDefaultScheduler().GetAwaiter().GetResult();
        private static readonly string _timeZone = System.TimeZone.CurrentTimeZone.StandardName;

        public static void Run()
        {
            if (AppSettings.IsDevelopment)
                return;

            // Start and ScheduleJob return tasks that are not awaited, so their failures surface
            // on those tasks and not here.
            _scheduler.Start();

            var jobUpdater = JobBuilder.Create<UpdaterJob>()
                .WithIdentity("job2", "group2")
                .Build();

            var triggerUpdater = TriggerBuilder.Create()
                .WithIdentity("trigger2", "group2")
                .WithSimpleSchedule(x => x.WithIntervalInMinutes(1).RepeatForever())
                .StartNow()
                .Build();

            _scheduler.ScheduleJob(jobUpdater, triggerUpdater);
        }

        public static void Quit()
        {
            if (AppSettings.IsDevelopment)
                return;

            // The IsStarted check covers a Quit when Run never started the scheduler.
            if (_scheduler.IsStarted)
                _scheduler.Shutdown();
        }
    }
}
