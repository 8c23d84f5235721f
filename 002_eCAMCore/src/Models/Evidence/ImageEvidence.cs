/*
 * Stores one captured image or signature as an SQLite row keyed by a Guid. The row is linked to
 * its slot, ward, area, question and question type, and its name is exposed through
 * IItemSecection.
 */
using eCAM.Core.Abstract;
using Newtonsoft.Json;
using SQLite;
using System;

namespace eCAM.Core.Models.Evidence
{
    public class ImageEvidence : IItemSecection<Guid>
    {
        [PrimaryKey]
        public Guid Id { get; set; }

        public string Data { get; set; }
        public string ImageName { get; set; }
        public DateTime CapturedDate { get; set; }

        public int SlotId { get; set; }
        public int WardId { get; set; }
        public int AreaId { get; set; }
        public int QuestionId { get; set; }
        public int QuestionType { get; set; }
        public bool IsSignature { get; set; }

        /// <summary>
        /// Returns ImageName unchanged, so the two values always match.
        /// </summary>
        public string CheckItemName
        {
            get
            {
                return ImageName;
            }
        }
    }
}
