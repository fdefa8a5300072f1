using System.Threading.Tasks;
using Quartz;
using Trading.Desktop.Helpers;

namespace Trading.Desktop.Jobs
{
    /// <summary>
    /// Looks for a new version; UpdaterHelper raises NewVersionAppeared when one appears.
    /// </summary>
    public class UpdaterJob : IJob
    {
        public async Task Execute(IJobExecutionContext context)
        {
            await UpdaterHelper.CheckVersion();
        }
    }
}
