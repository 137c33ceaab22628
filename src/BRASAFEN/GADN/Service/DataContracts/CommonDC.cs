/*
 * Flat data contract pairing an ID and name with service group, grade and competency
 * classification references, each held as a record ID plus its code or name text. Audit, ordering
 * and CRUD fields come from BaseDC.
 */
using System;
using System.Runtime.Serialization;

namespace BRASAFEN.GADN.Service.DataContracts
{
    [DataContract]
    public class CommonDC : BaseDC
    {
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public String Name { get; set; }

        [DataMember]
        public String ServiceGroupName { get; set; }

        /// <summary>
        /// The record ID and its name text are set separately, so nothing here keeps them matching.
        /// </summary>
        [DataMember]
        public int ServiceGroupRecordID { get; set; }

        [DataMember]
        public int GradeRecordID { get; set; }

        [DataMember]
        public string GradeCode { get; set; }

        [DataMember]
        public string GradeName { get; set; }

        [DataMember]
        public int CompetencyClassificationTypeRecordID { get; set; }

        [DataMember]
        public string CompetencyClassificationType { get; set; }
    }
}
