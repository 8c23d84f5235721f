/*
 * Plain holder for a sign-off: user id, five sign-off names, general comments, image paths, the
 * IsImagesInDataBase flag and the submit time.
 */
using System;
using System.Collections.Generic;

namespace eCAM.Core.Models
{
    public class SignOffData
    {
        public int pkUserId { get; set; }
        public string ServiceUserName { get; set; }
        public string CleaningServiceProv { get; set; }
        public string ManagmentRepresentative { get; set; }
        public string PeerReview { get; set; }
        public string PublicInvolvment { get; set; }
        public string GeneralComments { get; set; }
        public List<string> ImagesPaths { get; set; }
        public bool IsImagesInDataBase { get; set; }
        public DateTime SubmitedDate { get; set; }
    }
}
