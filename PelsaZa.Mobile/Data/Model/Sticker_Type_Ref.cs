/*
 * Reference row naming a sticker type; GetStickerTypes sorts these by st_name.
 */
using System;
using SQLite;

namespace PelsaZa.Data.Model
{
    [Table("Sticker_Type_Ref")]
    public class Sticker_Type_Ref
    {
        [PrimaryKey]
        public Guid st_uid { get; set; }
        public string st_name { get; set; }
    }
}
