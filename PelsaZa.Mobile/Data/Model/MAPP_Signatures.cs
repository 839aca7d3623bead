/*
 * Signature image of a motorist assist stored as a byte array, tied by mapp_uid, with a flag
 * recording whether it has been uploaded.
 */
using System;
using System.Collections.Generic;
using SQLite;

namespace PelsaZa.Data.Model
{
    [Table("MAPP_Signatures")]
    public class MAPP_Signatures
    {
        [PrimaryKey]
        public Guid mapp_signature_uid { get; set; }
        public Guid mapp_uid { get; set; }
        public byte[] mapp_signature { get; set; }
        public bool mapp_signature_is_uploaded { get; set; }
    }
}
