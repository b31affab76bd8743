using System;
using Android.Runtime;

namespace Evsanix.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNexOverlay']"
	[global::Android.Runtime.Register ("com/bridetor/torsanex/interfaces/TorsaNexOverlay", "", "Evsanix.Interfaces.ITorsaNexOverlayInvoker")]
	public interface ITorsaNexOverlay : IJavaObject, IDisposable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNexOverlay']/method[@name='addListener' and count(parameter)=1 and parameter[1][@type='com.bridetor.torsanex.interfaces.TorsaNexListener']]"
		[Register ("addListener", "(Lcom/bridetor/torsanex/interfaces/TorsaNexListener;)V", "GetAddListener_Lcom_bridetor_torsanex_interfaces_TorsaNexListener_Handler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
		void AddListener (global::Evsanix.Interfaces.ITorsaNexListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNexOverlay']/method[@name='drawViewfinder' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("drawViewfinder", "(Z)V", "GetDrawViewfinder_ZHandler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
		void DrawViewfinder (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNexOverlay']/method[@name='setLogoOffsets' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("setLogoOffsets", "(IIII)V", "GetSetLogoOffsets_IIIIHandler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
		void SetLogoOffsets (int p0, int p1, int p2, int p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNexOverlay']/method[@name='showSearchBar' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("showSearchBar", "(Z)V", "GetShowSearchBar_ZHandler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
		void ShowSearchBar (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNexOverlay']/method[@name='showTitleBar' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("showTitleBar", "(Z)V", "GetShowTitleBar_ZHandler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
		void ShowTitleBar (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/interface[@name='TorsaNexOverlay']/method[@name='showToolBar' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("showToolBar", "(Z)V", "GetShowToolBar_ZHandler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
		void ShowToolBar (bool p0);

	}
}
