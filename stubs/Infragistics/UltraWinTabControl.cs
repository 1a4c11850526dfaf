// Stands in for the Infragistics control library (Infragistics.Win.UltraWinTabControl): a tab
// control whose tabs keep their order and can be hidden and brought back, built on TabControl.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

    public class SelectedTabChangedEventArgs : EventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab tab) => Tab = tab;

        public UltraTab Tab { get; }
    }

    public class UltraTabControl : TabControl
    {
        private UltraTabSharedControlsPage m_sharedControlsPage;

        public UltraTabControl() => Tabs = new UltraTabsCollection(this);

        public event SelectedTabChangedEventHandler SelectedTabChanged;

        public UltraTabsCollection Tabs { get; }

        /// <summary>The designer adds this page with the others; it is taken off the strip.</summary>
        public UltraTabSharedControlsPage SharedControlsPage
        {
            get { return m_sharedControlsPage; }
            set
            {
                m_sharedControlsPage = value;
                TabPages.Remove(value);
            }
        }

        public new UltraTab SelectedTab
        {
            get { return (base.SelectedTab as UltraTabPageControl)?.Tab; }
            set { base.SelectedTab = value.TabPage; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(SelectedTab));
        }
    }

    /// <summary>The tabs in their order, shown or hidden.</summary>
    public class UltraTabsCollection
    {
        private readonly UltraTabControl m_owner;
        private readonly List<UltraTab> m_tabs = new List<UltraTab>();

        internal UltraTabsCollection(UltraTabControl owner) => m_owner = owner;

        public UltraTab this[int index] => m_tabs[index];

        /// <summary>Puts the tabs' pages on the strip in this order, leaving hidden ones off.</summary>
        public void AddRange(UltraTab[] tabs)
        {
            foreach (UltraTab tab in tabs)
            {
                m_tabs.Add(tab);
                tab.m_owner = m_owner;
                m_owner.TabPages.Remove(tab.TabPage);
                if (tab.Visible)
                {
                    m_owner.TabPages.Add(tab.TabPage);
                }
            }
        }

        internal int VisibleBefore(UltraTab tab) => m_tabs.TakeWhile(t => t != tab).Count(t => t.Visible);
    }

    public class UltraTab
    {
        internal UltraTabControl m_owner;
        private UltraTabPageControl m_tabPage;
        private bool m_visible = true;

        public string Key { get; set; }

        public UltraTabPageControl TabPage
        {
            get { return m_tabPage; }
            set { m_tabPage = value; m_tabPage.Tab = this; }
        }

        /// <summary>The page's text, shown on its tab; the designer sets TabPage first.</summary>
        public string Text
        {
            get { return m_tabPage.Text; }
            set { m_tabPage.Text = value; }
        }

        /// <summary>Hiding takes the page off the strip; showing puts it back in its place.</summary>
        public bool Visible
        {
            get { return m_visible; }
            set
            {
                m_visible = value;
                if (m_owner == null || value == m_owner.TabPages.Contains(m_tabPage))
                {
                    return;
                }
                if (value)
                {
                    m_owner.TabPages.Insert(m_owner.Tabs.VisibleBefore(this), m_tabPage);
                }
                else
                {
                    m_owner.TabPages.Remove(m_tabPage);
                }
            }
        }
    }

    public class UltraTabPageControl : TabPage
    {
        public UltraTab Tab { get; internal set; }
    }

    public class UltraTabSharedControlsPage : TabPage
    {
    }
}
