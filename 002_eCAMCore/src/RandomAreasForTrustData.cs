using SQLite;

namespace eCAM.Core
{
    /// <summary>
    /// One compressed RandomAreasForTrust ward item, keyed by ward and ward type.
    /// </summary>
    public class RandomAreasForTrustData : EntityBase<string>
    {
        public byte[] CompressedWardData { get; set; }

        [Indexed]
        public long pkWardId { get; set; }

        public long fkWardTypeId { get; set; }

        public static string GenerateId(string pkWardId, string fkWardTypeId)
        {
            return pkWardId + "_" + fkWardTypeId;
        }
    }

    /// <summary>
    /// The same rows for the last random areas, read by validation audits.
    /// </summary>
    public class LastRandomAreasForTrustData : RandomAreasForTrustData
    {
    }
}
