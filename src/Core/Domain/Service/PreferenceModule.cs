using System.Collections.Generic;
using Normevex.Core.Model;

namespace Normevex.Core.Domain.Service
{
    /// <summary>
    /// The record types that hold the user's preferences.
    /// </summary>
    public static class PreferenceModule
    {
        public static List<Record> SupportedPreferenceRecordTypes
        {
            get
            {
                return new List<Record>
                {
                    new RemoteRackConnection(),
                    new ScaleType(),
                };
            }
        }
    }
}
