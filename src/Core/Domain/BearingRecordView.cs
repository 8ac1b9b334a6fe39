using System;
using System.Collections.Generic;
using System.Linq;
using Normevex.Core.Interfaces;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A bearing as the bearings screen shows it: the bearing, whether it is a custom one (made
    /// by the user rather than from a template), and the train and case that the names of its
    /// channels' tags give.
    /// </summary>
    public class BearingRecordView : RecordView
    {
        private Bearing bearing;
        private bool isCustomBearing;
        private string trainName;
        private string caseName;

        public Bearing Bearing
        {
            get { return bearing; }
            set { Set(ref bearing, value); }
        }

        public bool IsCustomBearing
        {
            get { return isCustomBearing; }
            set { Set(ref isCustomBearing, value); }
        }

        public string TrainName
        {
            get { return trainName; }
            set { Set(ref trainName, value); }
        }

        public string CaseName
        {
            get { return caseName; }
            set { Set(ref caseName, value); }
        }

        /// <summary>
        /// One view a bearing of the store, with the bearing's Id.
        /// </summary>
        public override IEnumerable<RecordView> Build(IStore store)
        {
            return store.All(new Bearing()).Select(b => new BearingRecordView
            {
                Id = b.Id,
                TemplateId = b.TemplateId,
                Store = store,
                UseActiveRecord = true,
                Bearing = b,
                IsCustomBearing = b.TemplateId == Guid.Empty
            }).ToList();
        }
    }
}
