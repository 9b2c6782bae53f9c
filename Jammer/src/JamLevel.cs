namespace Jammer
{
    using System.Collections.Generic;

    /// <summary>
    /// Removing or reordering sections shifts the numbers that sectionPlayList refers to.
    /// </summary>
    public class JamLevel
    {
        /////////////
        // PUBLIC  //
        /////////////

        public List<JamSection> sections = new List<JamSection>();
        public List<JamElement> elements = new List<JamElement>();

        // The number of the section (index within JamLevel.sections)
        // that occur in this jamLevel, in order.  A particular section
        // can occur multiple times in this playlist.
        public List<int> sectionPlayList = new List<int>();

        /////////////////////
        // PUBLIC METHODS  //
        /////////////////////

        public void AddSection()
        {
            // Appends, so the new section's number is the old sections.Count.
            this.sections.Add(new JamSection());
        }

        public void AddSection(JamSection thisJamSection)
        {
            this.sections.Add(thisJamSection);
        }

        public void AddElement(JamElement thisElement)
        {
            this.elements.Add(thisElement);
        }

        public void AddSectionToPlayList(int thisSectionNumber)
        {
            // Stores the number as given, with no check against sections.Count; an out-of-range or
            // negative number is only found when the playlist is read. Duplicates are kept on
            // purpose.
            this.sectionPlayList.Add(thisSectionNumber);
        }

    }
}
