using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Trackster;

namespace TubeAmplify
{
    /// <summary>
    /// Lists the countries with the account's regions checked, and adds and removes the account's
    /// regions as they are checked and unchecked.
    /// </summary>
    public partial class AddRegion : Form
    {
        private int _accountId;
        private List<RegionManager.Region> _regions;
        private List<RegionManager.Region> _countries = RegionManager.GetRegions();

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="accountId">the account whose regions are edited</param>
        /// <param name="regions">the account's current regions</param>
        public AddRegion(int accountId, List<RegionManager.Region> regions)
        {
            InitializeComponent();
            _accountId = accountId;
            _regions = regions;
            foreach (RegionManager.Region r in _countries)
            {
                lstRegions.Items.Add(r.DisplayName, regions.Any(x => x.RegionID == r.RegionID));
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < _countries.Count; i++)
            {
                bool had = _regions.Any(x => x.RegionID == _countries[i].RegionID);
                if (lstRegions.GetItemChecked(i) && !had)
                {
                    RegionManager.AddAccountRegion(_accountId, _countries[i].RegionID);
                }
                else if (!lstRegions.GetItemChecked(i) && had)
                {
                    RegionManager.DeleteAccountRegion(_accountId, _countries[i].RegionID);
                }
            }
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
