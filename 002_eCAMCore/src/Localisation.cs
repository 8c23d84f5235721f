/*
 * Turns the two choices in AppConfigurations into one shared table of display labels,
 * LocalisationStrings, keyed by the constants declared here. SetupLocalisation fills it in two
 * passes. First a level set (NHS or RALDEZO) supplies the hierarchy and Environmental labels. Then
 * exactly one staff-group set supplies the team labels and may overwrite level labels. Overrides
 * assign through the indexer, so the later pass wins, while first additions use Add, which throws
 * ArgumentException if the key is already present.
 */
using System.Collections.Generic;

namespace eCAM.Core
{
    public static class Localisation
    {
        /// <summary>
        /// Each constant is a dictionary key, not display text. The dictionary uses the default
        /// case-sensitive comparer, so look labels up through these constants rather than retyped
        /// strings.
        /// </summary>
        public const string localisation_Trust_key = "localisation_Trust_key";
        public const string localisation_Zone_key = "localisation_Zone_key";
        public const string localisation_Site_key = "localisation_Site_key";
        public const string localisation_Section_key = "localisation_Section_key";
        public const string localisation_Ward_key = "localisation_Ward_key";
        public const string localisation_Area_key = "localisation_Area_key";
        public const string localisation_Domains_key = "localisation_domains_key";
        public const string localisation_Questionnaires_key = "localisation_questionnaires_key";
        public const string localisation_Room_key = "localisation_Room_key";
        public const string localisation_Environmental_key = "localisation_Environmental_key";
        public const string localisation_Facilities_key = "localisation_Facilities_key";
        public const string localisation_Estates_key = "localisation_Estates_key";
        public const string localisation_Nursing_key = "localisation_Nursing_key";
        public const string localisation_Porters_key = "localisation_Porters_key";
        public const string localisation_Beds_key = "localisation_Beds_key";

        /// <summary>
        /// These three keys are added only by Default_Rectification, either directly or through the
        /// Cymedor, VelsaVel or Domains setups.
        /// </summary>
        public const string localisation_Cleaning_key = "localisation_Cleaning_key";
        public const string localisation_Maintainance_key = "localisation_Maintainance_key";
        public const string localisation_Catering_Attendant_key = "localisation_Catering_Attendant_key";

        /// <summary>
        /// Null until SetupLocalisation runs. Each setup replaces the dictionary instead of
        /// clearing it, so a reference held from an earlier setup keeps the old labels.
        /// </summary>
        public static Dictionary<string, string> LocalisationStrings { get; set; }

        /// <summary>
        /// Builds a new dictionary on every call, so calling it again discards any earlier or
        /// overridden wording. The level wording (NHS or RALDEZO) must be added first, because
        /// several staff-group methods below overwrite keys that only the level methods create.
        /// </summary>
        public static void SetupLocalisation()
        {
            LocalisationStrings = new Dictionary<string, string>();
            // Any localisation other than NHS falls through to the RALDEZO wording.
            if (AppConfigurations.CurrentLocalazation == AppConfigurations.eCAMLocalization.NHS)
            {
                NHS_Localisation();
            }
            else
            {
                RALDEZO_Localisation();
            }

            // Only one staff-group method runs. The Dortarel and Ixrotro sets never add the
            // Cleaning, Maintainance or Catering Attendant keys, so reading those keys through the
            // indexer throws KeyNotFoundException under those setups.
            if (AppConfigurations.RectificationLocalization == AppConfigurations.eCAMRectificationLocalization.Ixrotro)
            {
                Ixrotro_Rectification();
            }
            else if (AppConfigurations.RectificationLocalization == AppConfigurations.eCAMRectificationLocalization.Dortarel)
            {
                Dortarel_Rectification();
            }
            else if (AppConfigurations.RectificationLocalization == AppConfigurations.eCAMRectificationLocalization.VelsaVel)
            {
                AB_Rectification();
            }
            else if (AppConfigurations.RectificationLocalization == AppConfigurations.eCAMRectificationLocalization.Cymedor)
            {
                Cymedor_Rectification();
            }
            else if (AppConfigurations.RectificationLocalization == AppConfigurations.eCAMRectificationLocalization.Domains)
            {
                Domains_Localisation();
            }
            else
            {
                // Reached when RectificationLocalization matches none of the five named values.
                Default_Rectification();
            }
        }


        /// <summary>
        /// Adds only the five shared staff keys, showing Facilities as Cleaning and Estates as
        /// User. Nothing is overwritten here, so every level label keeps the wording its level set
        /// gave it.
        /// </summary>
        private static void Dortarel_Rectification()
        {
            LocalisationStrings.Add(Localisation.localisation_Facilities_key, "Cleaning");
            LocalisationStrings.Add(Localisation.localisation_Estates_key, "User");
            LocalisationStrings.Add(Localisation.localisation_Nursing_key, "Nursing & HCA");
            LocalisationStrings.Add(Localisation.localisation_Porters_key, "Porters");
            LocalisationStrings.Add(Localisation.localisation_Beds_key, "Beds");
        }

        /// <summary>
        /// Adds the five shared staff keys, then relabels Environmental as Catering. Both level
        /// sets add that key, so in SetupLocalisation the indexer branch runs; the Add branch would
        /// only run if no level set had filled the dictionary first.
        /// </summary>
        private static void Ixrotro_Rectification()
        {
            LocalisationStrings.Add(Localisation.localisation_Facilities_key, "Housekeeping");
            LocalisationStrings.Add(Localisation.localisation_Estates_key, "Estates");
            LocalisationStrings.Add(Localisation.localisation_Nursing_key, "Nursing");
            LocalisationStrings.Add(Localisation.localisation_Porters_key, "Porters");
            LocalisationStrings.Add(Localisation.localisation_Beds_key, "Beds");

            if (Localisation.LocalisationStrings.ContainsKey(Localisation.localisation_Environmental_key))
            {
                Localisation.LocalisationStrings[Localisation.localisation_Environmental_key] = "Catering";
            }
            else
            {
                Localisation.LocalisationStrings.Add(Localisation.localisation_Environmental_key, "Catering");
            }
        }

        /// <summary>
        /// Adds the eight staff-group keys, which Cymedor, VelsaVel (AB) and Domains start from
        /// before overriding some of them.
        /// </summary>
        private static void Default_Rectification()
        {
            LocalisationStrings.Add(Localisation.localisation_Facilities_key, "Facilities");
            LocalisationStrings.Add(Localisation.localisation_Estates_key, "Estates");
            LocalisationStrings.Add(Localisation.localisation_Nursing_key, "Nursing");
            LocalisationStrings.Add(Localisation.localisation_Porters_key, "Porters");
            LocalisationStrings.Add(Localisation.localisation_Beds_key, "Beds");

            LocalisationStrings.Add(Localisation.localisation_Cleaning_key,"Cleaning");
            LocalisationStrings.Add(Localisation.localisation_Maintainance_key,"Maintainance");
            LocalisationStrings.Add(Localisation.localisation_Catering_Attendant_key,"Catering Attendant");
        }

        /// <summary>
        /// With Cymedor, Facilities shows as Domestics and the other seven default labels are
        /// unchanged. Default_Rectification always adds Facilities, so from here only the indexer
        /// branch runs.
        /// </summary>
        private static void Cymedor_Rectification()
        {
            Default_Rectification();

            if (Localisation.LocalisationStrings.ContainsKey(Localisation.localisation_Facilities_key))
            {
                Localisation.LocalisationStrings[Localisation.localisation_Facilities_key] = "Domestics";
            }
            else
            {
                Localisation.LocalisationStrings.Add(Localisation.localisation_Facilities_key, "Domestics");
            }
        }

        /// <summary>
        /// Trace for NHS with VelsaVel: Environmental changes from Environmental to Budget Holder,
        /// Porters from Porters to IPaC, and Beds from Beds to Closed Wards. Facilities, Estates,
        /// Nursing and the three extra keys keep their default text.
        /// </summary>
        private static void AB_Rectification()
        {
            Default_Rectification();

            if (Localisation.LocalisationStrings.ContainsKey(Localisation.localisation_Environmental_key))
            {
                Localisation.LocalisationStrings[Localisation.localisation_Environmental_key] = "Budget Holder";
            }
            else
            {
                Localisation.LocalisationStrings.Add(Localisation.localisation_Environmental_key, "Budget Holder");
            }


            if (Localisation.LocalisationStrings.ContainsKey(Localisation.localisation_Porters_key))
            {
                Localisation.LocalisationStrings[Localisation.localisation_Porters_key] = "IPaC";
            }
            else
            {
                Localisation.LocalisationStrings.Add(Localisation.localisation_Porters_key, "IPaC");
            }

            if (Localisation.LocalisationStrings.ContainsKey(Localisation.localisation_Beds_key))
            {
                Localisation.LocalisationStrings[Localisation.localisation_Beds_key] = "Closed Wards";
            }
            else
            {
                Localisation.LocalisationStrings.Add(Localisation.localisation_Beds_key, "Closed Wards");
            }


        }

        /// <summary>
        /// Starts from the default set, then relabels the Area level and three groups. Because the
        /// Area override runs after the level method, it wins over both "Area" (NHS) and "Room"
        /// (RALDEZO).
        /// </summary>
        private static void Domains_Localisation()
        {
            // Must come before the overrides. If it ran after them, its Add calls would throw on
            // any key the overrides had already created.
            Default_Rectification();

            if (Localisation.LocalisationStrings.ContainsKey(Localisation.localisation_Area_key))
            {
                // After this, the Area key has the same wording as the Questionnaires key: both
                // read Questionnaire.
                Localisation.LocalisationStrings[Localisation.localisation_Area_key] = "Questionnaire";
            }
            else
            {
                Localisation.LocalisationStrings.Add(Localisation.localisation_Area_key, "Questionnaire");
            }

            if (Localisation.LocalisationStrings.ContainsKey(Localisation.localisation_Facilities_key))
            {
                // Facilities and Estates now read Cleaning and Maintainance, the same text as the
                // separate Cleaning and Maintainance keys added by the default set.
                Localisation.LocalisationStrings[Localisation.localisation_Facilities_key] = "Cleaning";
            }
            else
            {
                Localisation.LocalisationStrings.Add(Localisation.localisation_Facilities_key, "Cleaning");
            }

            if (Localisation.LocalisationStrings.ContainsKey(Localisation.localisation_Estates_key))
            {
                Localisation.LocalisationStrings[Localisation.localisation_Estates_key] = "Maintainance";
            }
            else
            {
                Localisation.LocalisationStrings.Add(Localisation.localisation_Estates_key, "Maintainance");
            }

            if (Localisation.LocalisationStrings.ContainsKey(Localisation.localisation_Environmental_key))
            {
                // Environmental likewise becomes Catering Attendant, matching the Catering
                // Attendant key.
                Localisation.LocalisationStrings[Localisation.localisation_Environmental_key] = "Catering Attendant";
            }
            else
            {
                Localisation.LocalisationStrings.Add(Localisation.localisation_Environmental_key, "Catering Attendant");
            }
        }

        /// <summary>
        /// Adds the ten level keys with NHS wording. SetupLocalisation has just created the
        /// dictionary, so none of these keys exists yet and Add cannot throw here.
        /// </summary>
        private static void NHS_Localisation()
        {
            LocalisationStrings.Add(Localisation.localisation_Trust_key, "Trust");
            LocalisationStrings.Add(Localisation.localisation_Zone_key, "Zone");
            LocalisationStrings.Add(Localisation.localisation_Site_key, "Site");
            LocalisationStrings.Add(Localisation.localisation_Section_key, "Section");
            LocalisationStrings.Add(Localisation.localisation_Ward_key, "Ward");
            LocalisationStrings.Add(Localisation.localisation_Area_key, "Area");
            LocalisationStrings.Add(Localisation.localisation_Domains_key, "Domain");
            LocalisationStrings.Add(Localisation.localisation_Questionnaires_key, "Questionnaire");
            LocalisationStrings.Add(Localisation.localisation_Room_key, "Room");
            LocalisationStrings.Add(Localisation.localisation_Environmental_key, "Environmental");
        }

        /// <summary>
        /// Adds the same ten keys as the NHS set, with different wording for four of them: the
        /// Trust key reads Organisation, Ward reads Area, Area reads Room and Room reads Location.
        /// A screen that shows the ward label therefore shows Area under RALDEZO.
        /// </summary>
        private static void RALDEZO_Localisation()
        {
            LocalisationStrings.Add(Localisation.localisation_Trust_key, "Organisation");
            LocalisationStrings.Add(Localisation.localisation_Zone_key, "Zone");
            LocalisationStrings.Add(Localisation.localisation_Site_key, "Site");
            LocalisationStrings.Add(Localisation.localisation_Section_key, "Section");
            LocalisationStrings.Add(Localisation.localisation_Ward_key, "Area");
            LocalisationStrings.Add(Localisation.localisation_Area_key, "Room");
            LocalisationStrings.Add(Localisation.localisation_Domains_key, "Domain");
            LocalisationStrings.Add(Localisation.localisation_Questionnaires_key, "Questionnaire");
            LocalisationStrings.Add(Localisation.localisation_Room_key, "Location");
            LocalisationStrings.Add(Localisation.localisation_Environmental_key, "Environmental");

        }
    }
}
