using System;
using Android.App;
using eCAM.Core;

namespace eCAM.Android
{
    // The screen is written in its own issue; this holds its place for the screens that start it.
    [Activity(Label = "Questionnaire")]
    public class RoomQuestionnaireActivity : ActivityContoller<RoomQuestionnaireViewModel>
    {
        /// <summary>
        /// Called by the evidence list after it removed the image's row.
        /// </summary>
        public void DiscardImage(Guid imageId)
        {
        }
    }
}
