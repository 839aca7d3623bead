using System;
using SQLite;

namespace PelsaZa.Data.Model
{
    /// <summary>
    /// An image of a read; image_purpose is the ImageType name (Context, Plate, Supporting).
    /// </summary>
    [Table("LPR_Image")]
    public class LPR_Image
    {
        [PrimaryKey]
        public Guid image_uid { get; set; }
        public Guid read_uid { get; set; }
        public string image_purpose { get; set; }
        public byte[] image_data { get; set; }
        public bool image_is_uploaded { get; set; }
    }
}
