/*
 * Localization hook giving a display description for a log detail level.
 */
using Alvilix.Common;

namespace Alvilix.MivaLiaClient
{
    public interface IMessageLocalization
    {
        string LogDetailLevelsDescription(LogTraceListener.DetailLevels aLevel);
    }
}
