/*
 * Data contract for a development activity (name, link, type, hidden flag) carrying BaseDC audit
 * and CRUD fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRASAFEN.GADN.Service.DataContracts
{
    [DataContract]
    public class DevelopmentActivityDC : BaseDC
    {
        [DataMember]
        public int DevelopmentActivityRecordID{ get; set; }

        [DataMember]
        public string DevelopmentActivityName { get; set; }

        [DataMember]
        public string UrlActual { get; set; }

        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public bool IsHidden { get; set; }

        /// <summary>
        /// A list of country IDs despite the singular name; nothing here creates it, so it stays
        /// null unless set.
        /// </summary>
        [DataMember]
        public IList<int> CountryID { set; get; }
    }
}
