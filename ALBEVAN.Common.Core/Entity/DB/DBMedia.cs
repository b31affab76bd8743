/*
 * SQLite row linking an interest id and a UPC code to a media name plus image and video URLs.
 */
using SQLite.Net.Attributes;

namespace ALBEVAN.Common.Core.Entity.DB
{
    public class DBMedia
    {
        public DBMedia(){}
        /// <summary>
        /// Id is left at 0 here; SQLite assigns it on insert because of AutoIncrement.
        /// </summary>
        public DBMedia( int interestId, string upcCode, string name, string imageUrl, string videoUrl) {
            InterestId=interestId;
            UpcCode = upcCode;
            Name = name;
            ImageUrl = imageUrl;
            VideoUrl = videoUrl;
        }

        [Column("id")]
        [AutoIncrement, PrimaryKey]
        public int Id { get; set; }

        [Column("interest_id")]
        public int InterestId { get; set; }

        [Column("upc_code")]
        public string UpcCode { get; set; }

        [Column("name")]
        public string Name { get; set; }

        [Column("image_url")]
        public string ImageUrl { get; set; }

        [Column("video_url")]
        public string VideoUrl { get; set; }
        
    }
}
