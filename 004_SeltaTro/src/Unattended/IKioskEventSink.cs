/*
 * Declares the KioskEventSink event set as an IROEventSink interface in which each method is one
 * event. The EventSink attribute gives the set its name and names KioskEventSink_EventSinkInvoker
 * as its invoker class. Event arguments include captions, list, gallery and menu item arrays,
 * prompt default values, print data with a file name and date, and an output name with a boolean
 * state.
 */
using System;
using BranoMex.SDK;
using BranoMex.SDK.Server;
using BranoMex.SDK.Types;

namespace Unattended {
  /// <summary>
  /// EventSink implementing the KioskEventSink event set.
  /// </summary>
  [System.Reflection.Obfuscation(Exclude=true)]
		[EventSink(Name="KioskEventSink", InvokerClass=typeof(KioskEventSink_EventSinkInvoker))]
  public interface IKioskEventSink : IROEventSink {
    
		void OnConfirm(string Caption, ListItem[] Items);

    void OnCreditCard(string Caption);

    void OnGallery(string Caption, GalleryItem[] Items);

    void OnGetInput(string Input);

    void OnIdle(string Caption);

    void OnKeys(string Keys);

		void OnList(string Caption, ListItem[] Items);

		void OnMenu(MenuItem[] Items);

		/// <summary>
		/// Buttons are passed as MenuItem values, the same type that OnMenu uses for its items.
		/// </summary>
		void OnMessageDialog(string Caption, string Text, MenuItem[] Buttons);

		void OnNumberPrompt(string Caption, string DefaultValue);

		void OnPrint(Binary Data, string FileName, DateTime Date);

		void OnSetOutput(string Output, bool State);

		void OnSignature(string Caption);

		void OnStationReset();

		void OnStringPrompt(string Caption, string DefaultValue);

		void OnVersion(string Version);

    void OnWeightChange(string Weight);
  }
}
