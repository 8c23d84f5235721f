/*
 * Int-keyed stored entity holding a nullable time of the last successful synch.
 */
using System;

namespace eCAM.Core.Models
{
    public class AppDataSynch : EntityBase<int>
    {
        public DateTime? LastSuccessfulSynch { get; set; }
    }
}
