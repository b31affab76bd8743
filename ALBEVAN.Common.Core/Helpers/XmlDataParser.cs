/*
 * Parses an XML string into DBMedia records, one per video element found in document order, and
 * returns an empty list when none exist.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using ALBEVAN.Common.Core.Entity.DB;

namespace ALBEVAN.Common.Core.Helpers
{
    public class XmlDataParser
    {

        public XmlDataParser()
        {
        }

        public static List<DBMedia> ParseMediaData(string data)
        {
            List<DBMedia> media = new List<DBMedia> ();

            using (XmlReader reader = XmlReader.Create (new StringReader (data)))
            {

                // Each pass reads the upc and interestid attributes first, then moves forward to
                // the next name, imageurl and videourl elements in that order, so these must
                // follow their video element in this sequence.
                while (reader.ReadToFollowing("video"))
                {
                    DBMedia entity = new DBMedia ();

                    reader.MoveToAttribute ("upc");
                    entity.UpcCode = reader.Value;

                    int interestId;
                    // A missing or non-integer interestid becomes 0.
                    entity.InterestId = reader.MoveToAttribute ("interestid") && int.TryParse (reader.Value, out interestId) ? interestId : 0;

                    reader.ReadToFollowing ("name");
                    // ReadInnerXml returns raw markup, so entities such as &amp; stay encoded in
                    // the stored text.
                    entity.Name = reader.ReadInnerXml ();

                    reader.ReadToFollowing ("imageurl");
                    entity.ImageUrl = reader.ReadInnerXml ();

                    reader.ReadToFollowing ("videourl");
                    entity.VideoUrl = reader.ReadInnerXml ();

                    media.Add (entity);
                }
                return media;
            }
        }
    }
}
