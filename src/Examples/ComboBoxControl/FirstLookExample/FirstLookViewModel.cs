/*
 * Holds the job search form: three fixed choice lists, the index picked in each, and whether the
 * search notification shows. The search command only flips that flag and reads no selection.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using QSF.ViewModels;

namespace QSF.Examples.ComboBoxControl.FirstLookExample
{
    public class FirstLookViewModel : ExampleViewModel
    {
        /// <summary>
        /// An index of -1 points at no item, so every list starts with nothing picked.
        /// </summary>
        private int selectedSkillIndex = -1;
        private int selectedJobTypeIndex = -1;
        private int selectedTimeIndex = -1;
        private bool isJobSearchNotificationOpen;

        public FirstLookViewModel()
        {
            this.SearchJobButtonCommand = new Command(this.SearchJob);
        }

        /// <summary>
        /// The indexes refer to positions in these lists: SelectedSkillIndex 1 is ".NET MAUI" and 5
        /// is "UX Design".
        /// </summary>
        public IList<string> Skills { get; } = new[] { "C#", ".NET MAUI", "JavaScript", "Python", "SQL", "UX Design" };

        public int SelectedSkillIndex { get => this.selectedSkillIndex; set => this.UpdateValue(ref this.selectedSkillIndex, value); }

        public IList<string> JobTypes { get; } = new[] { "Full-time", "Part-time", "Contract", "Internship", "Remote" };

        public int SelectedJobTypeIndex { get => this.selectedJobTypeIndex; set => this.UpdateValue(ref this.selectedJobTypeIndex, value); }

        public IList<string> Times { get; } = new[] { "Last 24 hours", "Last 3 days", "Last week", "Last month", "Any time" };

        public int SelectedTimeIndex { get => this.selectedTimeIndex; set => this.UpdateValue(ref this.selectedTimeIndex, value); }

        public bool IsJobSearchNotificationOpen { get => this.isJobSearchNotificationOpen; set => this.UpdateValue(ref this.isJobSearchNotificationOpen, value); }

        public ICommand SearchJobButtonCommand { get; }

        private void SearchJob()
        {
            // Closed first, so that the popup opens again on each press.
            this.IsJobSearchNotificationOpen = false;
            this.IsJobSearchNotificationOpen = true;
        }
    }
}
