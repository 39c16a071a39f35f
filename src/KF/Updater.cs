/*
 * Checks an XML file at updateUrl for a newer program version and offers to open its download
 * page. CheckForUpdates first tests for a network, then calls isNewVersionAvailable, which fills
 * remoteVersion and downloadUrl for the message box to use. With quiet set, only the offer of a
 * new version is shown; the up-to-date and no-network messages are suppressed.
 */
using System;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Xml;

namespace KF {
	public class Updater {
		private Version localVersion;
		private Version remoteVersion;
		private string downloadUrl;
		private string updateUrl;
		private bool quiet;

		public Updater(Version localVersion, string updateUrl, bool quiet) {
			this.localVersion = localVersion;
			this.updateUrl = updateUrl;
			this.quiet = quiet;
		}

		/// <summary>
		/// BeginInvoke runs CheckForUpdates on a thread-pool thread and returns at once; no
		/// callback is passed.
		/// </summary>
		public void CheckForUpdatesAsync() {
			MethodInvoker methodInvoker = new MethodInvoker(this.CheckForUpdates);
			methodInvoker.BeginInvoke(null, null);
		}

		public void CheckForUpdates() {
			// GetIsNetworkAvailable reports whether any network interface is up, not whether the
			// update server can be reached.
			if (NetworkInterface.GetIsNetworkAvailable()) {
				if (this.isNewVersionAvailable()) {
					if (DialogResult.Yes == MessageBox.Show(string.Format("Es ist eine neue Version ({0}) verfügbar. Möchten Sie jetzt zur Download-Seite gehen?", this.remoteVersion), Constants.APPLICATION_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
						Util.OpenUrl(this.downloadUrl);
				}
				else {
					if (!quiet)
						MessageBox.Show(string.Format("Sie benutzen bereits die aktuellste Version ({0}) der Software.", this.localVersion), Constants.APPLICATION_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			else {
				if (!quiet)
					MessageBox.Show("Der Server antwortet nicht. Bitte überprüfen Sie Ihre Internetverbindung und versuchen Sie es erneut!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Throws when the file cannot be read or lacks a version or a valid download address.
		/// Otherwise it compares versions: local 1.2 against remote 1.3 gives a CompareTo result of
		/// -1 and so true, while equal versions give false.
		/// </summary>
		public bool isNewVersionAvailable() {
			XmlTextReader xtr = null;
			try {
				xtr = new XmlTextReader(this.updateUrl);
				xtr.DtdProcessing = DtdProcessing.Ignore;

				xtr.MoveToContent();
				// Only a document whose root element is kf is parsed. Any other root yields no
				// values and so leads to the exception below.
				if ((xtr.NodeType == XmlNodeType.Element) && (xtr.Name == "kf")) {
					string elementName = string.Empty;

					// elementName remembers the last start tag, so each text node is assigned to
					// the element that encloses it.
					while (xtr.Read()) {
						if (xtr.NodeType == XmlNodeType.Element)
							elementName = xtr.Name;
						else {
							if ((xtr.NodeType == XmlNodeType.Text) && xtr.HasValue) {
								switch (elementName) {
									case "v":
										this.remoteVersion = new Version(xtr.Value);
										break;
									case "u":
										Uri downloadUri;
										// Only an absolute http or https address is kept. Anything
										// else leaves downloadUrl empty and leads to the exception
										// below.
										if (Uri.TryCreate(xtr.Value, UriKind.Absolute, out downloadUri) && ((downloadUri.Scheme == Uri.UriSchemeHttp) || (downloadUri.Scheme == Uri.UriSchemeHttps)))
											this.downloadUrl = downloadUri.AbsoluteUri;
										break;
								}
							}
						}
					}
				}

				if ((this.remoteVersion == null) || (string.IsNullOrEmpty(this.remoteVersion.ToString())) || (string.IsNullOrEmpty(this.downloadUrl)))
					throw new Exception("Versionsinformationen konnten nicht abgerufen werden.");
			}
			catch(Exception x) {
				// The rethrown exception carries only the original message, not its type or stack
				// trace.
				throw new Exception(x.Message);
			}
			finally {
				if (xtr != null)
					xtr.Close();
			}

			if (this.localVersion.CompareTo(this.remoteVersion) < 0)
				return true;
				
			return false;
		}
	}
}
