/*
 * Runs a network scan for devices, lists the results in a grid and hands the devices the user
 * checks to a creation wizard. A scan copies the grid's rows into tempDevices, starts a Discovery,
 * and on completion merges the newly found devices into that list by MAC before rebuilding the
 * bound deviceData list from it, so results build up across scans until Clear. Each device's tag
 * comes from a database lookup by IP address, and only devices whose tag is -1 can be checked.
 * While a scan is running, the non-null discovery field blocks closing the form and starting
 * another scan.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Solmevo.Utility;
using static ServerInterface.SubnetScanCommand;

namespace Conductor
{
	public partial class DiscoveryForm : Form
	{
		#region public interface
		/// <summary>
		/// Non-null only while a scan is running; discoveryEnded sets it back to null.
		/// </summary>
		private Discovery discovery;
		private bool allowEditingNetworks;
		/// <summary>
		/// Bound to the grid, so row indexes match indexes in this list; the handlers below depend
		/// on that.
		/// </summary>
		private SortableBindingList<Device> deviceData = new SortableBindingList<Device>();

		/// <summary>
		/// Passed to the scan only when the Ignore Existing Devices box is checked.
		/// </summary>
		public List<string> devicesToIgnore = new List<string>();

		/// <summary>
		/// Keeps devices from earlier scans and this scan's new finds; it is copied into deviceData
		/// when the scan ends.
		/// </summary>
		private SortableBindingList<Device> tempDevices = new SortableBindingList<Device>();

		public DiscoveryForm()
		{
			InitializeComponent();
			AppTheme.SetThemeFont(this);
			devicesGrid.AutoGenerateColumns = false;
			devicesGrid.DataSource = deviceData;
			allowEditingOfNetworks = true;
		}

		public bool allowEditingOfNetworks
		{
			set { allowEditingNetworks = value; }
			get { return allowEditingNetworks;  }
		}

		public bool ignoreExistingDevices
		{
			// Write-only; it sets the checkbox that scanForDevices reads when the scan starts.
			set { ignoreExistingDevicesItem.Checked = value; }
		}

		public bool hideCloseButton
		{
			get { return !closeBttn.Visible; }
			set { closeBttn.Visible = !value; }
		}

		public void setNetworkCommand(string commandName, EventHandler command)
		{
			// The button goes at the end of the grid toolbar, and the caller's handler runs on
			// click.
			ToolStripButton addBttn = new ToolStripButton(commandName);
			addBttn.Click += command;
			devicesToolbar.Items.Add(addBttn);
		}
		#endregion
		#region control events
		private void scanBttn_Click(object sender, EventArgs e)
		{
			scanForDevices();
		}

		private void devicesGrid_SelectionChanged(object sender, EventArgs e)
		{
			updateDevicesControlState();
		}

		private void exportDevicesItem_Click(object sender, EventArgs e)
		{
			exportDevices();
		}

		private void devicesGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// The checkbox column is read-only, so the check state is toggled here in code.
			// RowIndex -1 is the header row.
			if( e.ColumnIndex == col_Selected.Index && e.RowIndex >= 0)
			{
				Device dev = deviceData[e.RowIndex];
				// Rows for devices the lookup matched (tag not -1) cannot be checked.
				if( dev.tag == -1 )
				{
					dev.selected = !dev.selected;
				}
				updateDevicesControlState();
			}
		}

		private void DiscoveryForm_Load(object sender, EventArgs e)
		{
			updateDevicesControlState();
		}

		private void clearDevicesBttn_Click(object sender, EventArgs e)
		{
			deviceData.Clear();
			countLabel.Text = deviceData.Count + " " + Properties.Resources.cap_DevicesFound;
		}

		private void selectAllBttn_Click(object sender, EventArgs e)
		{
			selectAllDevices(true);
		}

		private void selectNoneBttn_Click(object sender, EventArgs e)
		{
			selectAllDevices(false);
		}

		private void invertSelectionBttn_Click(object sender, EventArgs e)
		{
			invertDeviceSelection();
		}

		private void checkSelectedItem_Click(object sender, EventArgs e)
		{
			checkSelectedDevices(true);
		}

		private void uncheckSelectedItem_Click(object sender, EventArgs e)
		{
			checkSelectedDevices(false);
		}

		private void devicesGrid_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// Double-clicks on the checkbox column are skipped so that checking a box quickly does
			// not open a browser.
			if (e.ColumnIndex != col_Selected.Index)
			{
				openConfigPageForSelectedDevice();
			}
		}

		private void showDeviceWebPageItem_Click(object sender, EventArgs e)
		{
			openConfigPageForSelectedDevice();
		}

		private void DiscoveryForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Keeps the form open until discoveryEnded clears discovery.
			e.Cancel = discovery != null;
		}
		#endregion

		#region device control
		private void scanForDevices()
		{
			// Controls stay disabled until discoveryEnded runs, so no second scan or grid edit can
			// start midway.
			scanBttn.Enabled = false;
			closeBttn.Enabled = false;
			devicesPanel.Enabled = false;
			ignoreExistingDevicesItem.Enabled = false;
			createDevicesBttn.Enabled = false;

			tempDevices.Clear();
			foreach( Device dev in deviceData )
			{
				tempDevices.Add(dev);
			}
			devicesGrid.Enabled = false;

			discovery = new Discovery();
			discovery.completionEvent += discoveryCompleteCallback;
			discovery.progressEvent += discoveryProgressCallback;

			scanCountLabel.Text = Properties.Resources.cap_DiscoveringDevices;
			progressPanel.Visible = true;

			// null means the scan skips nothing.
			List<string> skipDevices = ignoreExistingDevicesItem.Checked ? devicesToIgnore : null;
			discovery.start(skipDevices);
		}

		private void discoveryProgressCallback(Discovery Sender)
		{
			// Discovery may raise this event from another thread, and WinForms controls must be
			// updated on the UI thread.
			if (this.InvokeRequired)
			{
				ProgressUpdaterDelegate del = progressUpdater;
				this.Invoke(del, null);
			}
			else
			{
				progressUpdater();
			}
		}

		private void progressUpdater()
		{
			// Counts tempDevices, which only gains this scan's finds in discoveryEnded.
			countLabel.Text = tempDevices.Count + " " + Properties.Resources.cap_DevicesFound;
		}

		private void discoveryCompleteCallback(Discovery Sender, bool cancelled)
		{
			DiscoveryEndedDelegate del = discoveryEnded;
			// Always marshalled to the UI thread, and Invoke blocks the calling thread until
			// discoveryEnded returns.
			this.Invoke(del, null);
		}

		delegate void ProgressUpdaterDelegate();
		delegate void DiscoveryEndedDelegate();

		private void discoveryEnded()
		{
			DeviceList found = discovery.discoveredDevices;

			if (found != null)
			{
				lock (tempDevices)
				{
					foreach (Device dev in found)
					{
						// see if it's already in the list
						if (tempDevices.Count(d => d.MAC == dev.MAC) == 0)
						{
							Logger.logType(Logger.DebugType.Normal, "New Device: " + dev.ipAddress + ", Name: " + dev.name + ", MAC: " + dev.MAC + ", Type: " + dev.type);

							// A match for the IP address gives a tag other than -1, so the device
							// is left unchecked and its checkbox is hidden.
							dev.tag = DB.deviceWithIPAddress(dev.ipAddress);
							dev.selected = dev.tag == -1;
							tempDevices.Add(dev);
						}
						else
						{
							Logger.logType(Logger.DebugType.Normal, "Already have: " + dev.ipAddress + ", Name: " + dev.name + ", MAC: " + dev.MAC + ", Type: " + dev.type);
						}
					}
				}
			}

			countLabel.Text = tempDevices.Count + " " + Properties.Resources.cap_DevicesFound;

			// Clearing this allows the form to close and Ctrl+S to start a new scan again.
			discovery = null;
			scanBttn.Enabled = true;
			ignoreExistingDevicesItem.Enabled = true;
			progressPanel.Visible = false;
			closeBttn.Enabled = true;
			devicesPanel.Enabled = true;
			devicesGrid.Enabled = true;

			// Rebuilding the bound list triggers DataBindingComplete, which hides the checkboxes
			// again.
			deviceData.Clear();
			foreach( Device nd in tempDevices )
			{
				deviceData.Add(nd);
			}
		}

		private void updateDevicesControlState()
		{
			// Checked counts the device checkboxes across all rows. Checkable counts only
			// highlighted rows whose tag is -1.
			int numChecked = numberOfCheckedDevices();
			int numCheckable = numberOfCheckableDevices();

			createDevicesBttn.Enabled = numChecked > 0;

			checkSelectedItem.Enabled = numCheckable > 0;
			uncheckSelectedItem.Enabled = numCheckable > 0;

			exportDevicesItem.Enabled = numChecked > 0;

			selectAllItem.Enabled = deviceData.Count > 0;
			selectNoneItem.Enabled = deviceData.Count > 0;
			invertSelectionItem.Enabled = deviceData.Count > 0;

			showDeviceWebPageItem.Enabled = devicesGrid.SelectedRows.Count == 1;
		}

		private void exportDevices()
		{
			if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
			{
                try
                {
                    // Opened with append false, so an existing file is overwritten. Only checked
                    // devices are written, one comma-joined line each, in header order.
                    using (StreamWriter exportStream = new StreamWriter(saveFileDialog.FileName, false))
                    {
                        // write the text to file
                        exportStream.WriteLine("IP Address,Port,Name,MAC,Type,Version,CACL Version");
                        foreach (Device dev in deviceData)
                        {
							if( dev.selected )
							{ 
                            string line = dev.ipAddress + "," + dev.ipPort + "," + dev.name + "," + dev.MAC + "," + dev.type + "," + dev.version + "," + dev.caclVersion;
                            exportStream.WriteLine(line);
							}
                        }
                    }
                }
                catch (Exception ex)
                {
                    Dialogs.error(Properties.Resources.err_CannotOpenFile + "\n" + ex.Message);
                }
			}
		}

		/// <summary>
		/// Changes the grid row highlight only, not the device checkboxes; checkSelectedDevices
		/// applies checkboxes to these rows.
		/// </summary>
		private void selectAllDevices( bool selected )
		{
			if( selected)
			{
				devicesGrid.SelectAll();
			} else
			{
				devicesGrid.ClearSelection();
			}
		}

		private void invertDeviceSelection()
		{
			foreach( DataGridViewRow row in devicesGrid.Rows )
			{
				row.Selected = !row.Selected;
			}
		}

		private void checkSelectedDevices( bool state)
		{
			foreach( DataGridViewRow row in devicesGrid.Rows)
			{
				if( row.Selected)
				{
					if (deviceData[row.Index].tag == -1)
					{
						deviceData[row.Index].selected = state;
					}
				}
			}
			// Repaints so the checkbox column shows the new values, then updates the buttons for
			// the new check count.
			devicesGrid.Refresh();
			updateDevicesControlState();
		}

		private void checkAllDevices()
		{
			// Checks every row whose checkbox is shown, whether highlighted or not.
			foreach( Device dev in deviceData )
			{
				if (dev.tag == -1)
				{ 
					dev.selected = true;
				}
			}
			devicesGrid.Refresh();
			updateDevicesControlState();
		}

		private void openConfigPageForSelectedDevice()
		{
			if (devicesGrid.SelectedRows.Count == 1)
			{
				Device dev = deviceData[devicesGrid.SelectedRows[0].Index];
				// Opens the device's address over plain HTTP on the default port; it does nothing
				// unless exactly one row is highlighted.
				DialogHelpers.startProcess("http://" + dev.ipAddress);
			}
		}

		private DeviceList getCheckedDeviceList()
		{
			DeviceList retList = new DeviceList();
			foreach( Device dev in deviceData)
			{
				if (dev.selected)
				{
					Logger.logType(Logger.DebugType.Normal, "Checked: " + dev.ipAddress);
					retList.Add(dev);
				}
			}
			return retList;
		}

		private int numberOfCheckedDevices()
		{
			int checkCount = 0;

			foreach (Device dev in deviceData)
			{
				if (dev.selected)
				{
					checkCount++;
				}
			}

			return checkCount;
		}

		private int numberOfCheckableDevices()
		{
			int count = 0;

			foreach (DataGridViewRow row in devicesGrid.SelectedRows)
			{
				if (deviceData[row.Index].tag == -1)
				{
					count++;
				}
			}

			return count;
		}

		#endregion

		private void DiscoveryForm_KeyUp(object sender, KeyEventArgs e)
		{
			// Ctrl+S scans only when no scan is running; other keys are left unhandled.
			if ((e.KeyCode == Keys.S) && e.Control)
			{
				if (discovery == null)
				{
					scanForDevices();
					e.Handled = true;
					return;
				}
			}
			e.Handled = false;
		}

		private void ignoreExistingDevicesItem_Click(object sender, EventArgs e)
		{
			ignoreExistingDevicesItem.Checked = !ignoreExistingDevicesItem.Checked;
		}

		private void devicesGrid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			foreach( DataGridViewRow row in devicesGrid.Rows)
			{
				int index = row.Index;
				// Replacing the cell swaps the checkbox for an empty text cell, so a matched
				// device cannot be clicked into a checked state.
				if (deviceData[index].tag != -1)
				{
					// hide the selection checkbox for devices aleready on the list
					row.Cells[0] = new DataGridViewTextBoxCell();
				}
			}
		}

		private void devicesGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// Painting the checkbox column in the background color, and in the highlight color
			// when selected, keeps a checkbox out of sight for matched devices.
			if( deviceData[e.RowIndex].tag != -1 )
			{
				if( e.ColumnIndex == 0 )
				{
					// hide the checkbox for existing devices
					e.CellStyle.ForeColor = devicesGrid.BackgroundColor;
					e.CellStyle.BackColor = devicesGrid.BackgroundColor;

					e.CellStyle.SelectionForeColor = SystemColors.Highlight;
					e.CellStyle.SelectionBackColor = SystemColors.Highlight;
				} else
				{
					e.CellStyle.ForeColor = Color.Black;
					e.CellStyle.BackColor = devicesGrid.BackgroundColor;

					e.CellStyle.SelectionForeColor = SystemColors.HighlightText;
					e.CellStyle.SelectionBackColor = SystemColors.Highlight;
				}
			} else
			{
				e.CellStyle.ForeColor = Color.Black;
				e.CellStyle.BackColor = devicesGrid.BackgroundColor;

				e.CellStyle.SelectionForeColor = SystemColors.HighlightText;
				e.CellStyle.SelectionBackColor = SystemColors.Highlight;
			}
		}

		private void createDevicesBttn_Click(object sender, EventArgs e)
		{
			using (CreateDevicesWizardForm cdf = new CreateDevicesWizardForm())
			{
				cdf.devices = getCheckedDeviceList();
				if (cdf.ShowDialog(this) == DialogResult.OK)
				{
					// Setting DialogResult closes this form when it is shown modally, but only if
					// the wizard finished with OK.
					this.DialogResult = DialogResult.OK;
				}
			}
		}
	}
}
