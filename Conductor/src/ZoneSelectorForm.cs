using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Solmevo.Utility;
using ServerInterface;

namespace Conductor
{
	//Notes for developers:
	//
	//Views must extend BaseView

	/// <summary>
	/// Dialog which allows the user to select a particular zone
	/// </summary>
	public partial class ZoneSelectorForm : Form, HotspotNotificationListener
	{
		public enum Views { AllZones, Favourites, Zones, ZoneGroups, Devices, Custom, Maps }

		private SelectionList selList = new SelectionList();
		private BaseView lastSelectedItem;
		private BaseView allZonesView, customView, favouritesView, groupsView, zonesView, devicesView, mapsView;

		/// <summary>
		/// The constructor
		/// </summary>
		public ZoneSelectorForm()
		{
			InitializeComponent();
			AppTheme.SetThemeFont(this);
			//restore previous size
			Location = AppOptions.windowLocation(Name, Location);
			Size = AppOptions.windowSize(Name, Size);
			//hide or show some of the views
			mapsBttn.Visible = AppOptions.showMapsButton;
			customBttn.Visible = AppOptions.showAttributes;
			usergroup record;
			DB.getUserRecord(AppOptions.userName, out record);
			allZonesBttn.Visible = record.canpaallzones;
		}

		/// <summary>
		/// Constructor to show certain views
		/// </summary>
		/// <param name="viewsToShow"></param>
		public ZoneSelectorForm(HashSet<Views> viewsToShow) : this()
		{
			//hide or show some of the views
			allZonesBttn.Visible = viewsToShow.Contains(Views.AllZones);
			favouritesBttn.Visible = viewsToShow.Contains(Views.Favourites);
			zonesBttn.Visible = viewsToShow.Contains(Views.Zones);
			zoneGroupsBttn.Visible = viewsToShow.Contains(Views.ZoneGroups);
			devicesBttn.Visible = viewsToShow.Contains(Views.Devices);
			customBttn.Visible = viewsToShow.Contains(Views.Custom);
			mapsBttn.Visible = viewsToShow.Contains(Views.Maps);
		}

		// Sets/returns the selection
		public SelectionList selectionList
		{
			get {
				return selList;
			}
			set {
				// Items are copied, so later changes to the caller's list do not reach this one; a
				// null value throws after the clear.
				selList.Clear();
				foreach (SelectionItem item in value) selList.Add(new SelectionItem(item.kind, item.id));
			}
		}

		public bool hotspotSelected(object sender, Hotspot selectedHotspot, bool modifierPressed)
		{
			//Get the ID
			long id = selectedHotspot.recordId;

			//Zoom to the device on the zones view
			if (selectedHotspot.linkKind == Hotspot.LinkKind.Zone)
			{
				// Clicking first creates the view if needed, so the cast below never sees a null
				// field.
				zonesBttn.PerformClick();
				SelectionList list = new SelectionList();
				list.Add(new SelectionItem(APIMessage.DestinationType.Zone, id));
				(zonesView as ZSZonesView).setSelectedIds(list, modifierPressed);
				(zonesView as ZSZonesView).scrollItemIntoView(id);
				// True tells the map that this hotspot was handled here.
				return true;
			}

			//Zoom to the device on the devices view
			else if (selectedHotspot.linkKind == Hotspot.LinkKind.Device)
			{
				devicesBttn.PerformClick();
				SelectionList list = new SelectionList();
				list.Add(new SelectionItem(APIMessage.DestinationType.Device, id));
				(devicesView as ZSDevicesView).setSelectedIds(list, modifierPressed);
				(devicesView as ZSDevicesView).scrollItemIntoView(id);
				return true;
			}

			//Anything else is a switch to one of the normal views
			return false;
		}

		private void ZoneSelectorForm_Load(object sender, EventArgs e)
		{
		}

		//Called when the form is first shown
		private void ZoneSelectorForm_Shown(object sender, EventArgs e)
		{
			//Show the first view if no selection is defined
			if (selList.Count == 0)
			{
				// Designer order adds the buttons bottom-up and docks the last-added one at the
				// top, so walking backwards finds the topmost visible button first.
				for (int i=sideBar.Controls.Count - 1; i>= 0; i--)
				{
					var ctrl = sideBar.Controls[i] as Control;
					// Visible is checked here rather than in the constructor because it only
					// reflects the button's own setting once the form is on screen.
					if ((ctrl is CGradientBttn) && ctrl.Visible)
					{
						(ctrl as CGradientBttn).PerformClick();
						break;
					}
				}
			}
			else
			{//Switch the view to the one containing the selection
				// The view is chosen from the first item's kind only, and the whole list is handed
				// to that view; kinds with no case open no view.
				switch (selList[0].kind)
				{
					case APIMessage.DestinationType.AllZones:
						allZonesBttn.PerformClick();
						break;
					case APIMessage.DestinationType.Device:
						devicesBttn.PerformClick();
						(devicesView as IZoneSelectorView).setSelectedIds(selList, false);
						break;
					case APIMessage.DestinationType.Zone:
						zonesBttn.PerformClick();
						(zonesView as IZoneSelectorView).setSelectedIds(selList, false);
						break;
					case APIMessage.DestinationType.ZoneGroup:
						zoneGroupsBttn.PerformClick();
						(groupsView as IZoneSelectorView).setSelectedIds(selList, false);
						break;
					case APIMessage.DestinationType.Favourite:
						favouritesBttn.PerformClick();
						(favouritesView as IZoneSelectorView).setSelectedIds(selList, false);
						break;
					case APIMessage.DestinationType.Attribute:
						customBttn.PerformClick();
						(customView as IZoneSelectorView).setSelectedIds(selList, false);
						break;
					default:
						break;
				}
			}
		}

		//Handles unloading views
		private void ZoneSelectorForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			//Unload all views
			if (allZonesView != null) allZonesView.Dispose();
			if (customView != null) customView.Dispose();
			if (favouritesView != null) favouritesView.Dispose();
			if (groupsView != null) groupsView.Dispose();
			if (zonesView != null) zonesView.Dispose();
			if (devicesView != null) devicesView.Dispose();
			if (mapsView != null) mapsView.Dispose();
			// Nulled so that openView builds fresh views if the form is shown again.
			allZonesView = null;
			customView = null;
			favouritesView = null;
			groupsView = null;
			zonesView = null;
			devicesView = null;
			mapsView = null;

			//Save window size and position
			if (WindowState == FormWindowState.Normal)
			{
				AppOptions.saveWindowLocation(Name, Location);
				AppOptions.saveWindowSize(Name, Size);
			}
		}

		private void okBttn_Click(object sender, EventArgs e)
		{
			//Get selection
			IZoneSelectorView view = (IZoneSelectorView)lastSelectedItem;
			// Cleared even when nothing valid is picked; DialogResult then stays unset, so the
			// dialog remains open with an empty selection.
			selList.Clear();
			if (view != null && view.hasValidSelection())
			{
				view.getSelectedIds(selList);
				DialogResult = DialogResult.OK;
			}
		}

		private void allZonesBttn_Click(object sender, EventArgs e)
		{
			allZonesView = openView(allZonesView, typeof(ZSAllZonesView));
		}

		private void favouritesBttn_Click(object sender, EventArgs e)
		{
			favouritesView = openView(favouritesView, typeof(ZSFavouritesView));
		}

		private void zoneGroupsBttn_Click(object sender, EventArgs e)
		{
			groupsView = openView(groupsView, typeof(ZSGroupsView));
		}

		private void zonesBttn_Click(object sender, EventArgs e)
		{
			zonesView = openView(zonesView, typeof(ZSZonesView));
		}

		private void devicesBttn_Click(object sender, EventArgs e)
		{
			devicesView = openView(devicesView, typeof(ZSDevicesView));
		}

		private void customBttn_Click(object sender, EventArgs e)
		{
			customView = openView(customView, typeof(ZSCustomView));
		}

		private void mapsBttn_Click(object sender, EventArgs e)
		{
			//If view does not exist
			bool created = (mapsView == null);
			// The null check is taken before openView assigns the field, so showFirstImage runs
			// only on first creation.
			mapsView = openView(mapsView, typeof(ZSMapsView));
			//show first image - better doing it here because back colour is now set
			if (created) (mapsView as ZSMapsView).showFirstImage();
		}

		/// <summary>
		/// Creates the view on first use, then reuses it. Returns null if the type has no public
		/// parameterless constructor, leaving lastSelectedItem unchanged.
		/// </summary>
		private BaseView openView(BaseView view, Type viewType)
		{
			//If view does not exist
			if (view == null)
			{
				//Get constructor and check it exists
				System.Reflection.ConstructorInfo constr = viewType.GetConstructor(Type.EmptyTypes);
				if (constr == null) return null;
				view = (BaseView)constr.Invoke(null);

				//Set the parent, fill the parent and bring to front
				view.Parent = rightPanel;
				view.Dock = DockStyle.Fill;
			}
			// Views are never removed from rightPanel, only stacked, so the chosen one must be
			// raised above the others.
			view.BringToFront();
			view.Focus();
			// OK and showMaps both act on this view.
			lastSelectedItem = view;
			return view;
		}

		private void showMaps()
		{
			ViewMapForm.HotspotTypes type;
			// The map's hotspots are limited to the kind the current view can select.
			if (lastSelectedItem == devicesView) type = ViewMapForm.HotspotTypes.Devices;
			else if (lastSelectedItem == zonesView) type = ViewMapForm.HotspotTypes.Zones;
			else type = ViewMapForm.HotspotTypes.All;
			using (var mapForm = new ViewMapForm(type))
			{
				if (this != null) mapForm.hotspotSelectionListener = this;
				mapForm.ShowMaps(this);
			}
		}
	}
}
