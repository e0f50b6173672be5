/*
 * Exposes a single static log4net logger through the read-only Logger property.
 */
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace D4Viewer.Models
{
    public static class LogModel
    {
        private static ILog _logger;

        public static ILog Logger => _logger;
    }
}
