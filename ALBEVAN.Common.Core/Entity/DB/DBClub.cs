/*
 * SQLite row for a club built from a server Club, whose constructor copies all eleven server
 * fields. Members are the DBMember rows whose MemberClubId points at this ClubId, and DBClass rows
 * link here through their own ClubId.
 */
using SQLite.Net.Attributes;
using SQLiteNetExtensions.Attributes;
using System;
using System.Collections.Generic;

namespace ALBEVAN.Common.Core.Entity.DB
{
    public class DBClub
    {
        public DBClub() { }

        public DBClub(global::ALBEVAN.Common.Core.Entity.Net.Club club)
        {
            ClubId = club.id;
            ClubName = club.name;
            BrandName = club.brandname;
            MarketingName = club.marketingname;
            State = club.state;
            Address = club.address;
            City = club.city;
            Zip = club.zip;
            Phone = club.phone;
            Latitude = club.latitude;
            Longitude = club.longitude;
        }

        /// <summary>
        /// Uses the server's club id rather than a generated key.
        /// </summary>
        [Column("id")]
        [PrimaryKey]
        public int ClubId { get; set; }

        [Column("name")]
        public string ClubName { get; set; }

        [Column("brand_name")]
        public string BrandName { get; set; }

        [Column("marketing_name")]
        public string MarketingName { get; set; }

        [Column("state")]
        public string State { get; set; }

        [Column("address")]
        public string Address { get; set; }

        [Column("city")]
        public string City { get; set; }

        [Column("zip")]
        public string Zip { get; set; }

        [Column("phone")]
        public string Phone { get; set; }

        [Column("latitude")]
        public double Latitude { get; set; }

        [Column("longitude")]
        public double Longitude { get; set; }

        /// <summary>
        /// These three dates have no Column attribute, so SQLite-Net names the columns after the
        /// properties; the constructor leaves them at DateTime.MinValue until a caller sets them.
        /// </summary>
        public DateTime StartRequestDate { get; set; }

        public DateTime EndRequestDate{ get; set; }
        
        public DateTime LastUpdate{ get; set; }

        [OneToMany]
        public List<DBMember> Members { get; set; }
    }
}
