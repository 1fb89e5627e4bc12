/*
 * Turns each incoming kiosk event message into calls on every registered handler. Each static
 * Invoke_ method reads its named fields from the IMessage, casts each entry of the handler list to
 * IKioskEventSink, and calls the matching On method with the values it read. Methods that read
 * arrays or Binary data hand that object to an ObjectDisposer. The disposer is disposed in a
 * finally block, after the handler loop ends either normally or by an exception. If the list holds
 * no handlers, the message is still read but nothing is called.
 */
using System;
using System.Reflection;
using BranoMex.SDK;
using BranoMex.SDK.Types;

namespace Unattended
{
	#region Invokers
	/// <summary>
	/// Every member is a static method with the same (handlers, message) signature, so each one can
	/// be chosen by the name of the event it serves.
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude = true)]
	public class KioskEventSink_EventSinkInvoker: EventSinkInvoker {
					
		/// <summary>
		/// Passes one caption and a ListItem array to OnConfirm, the same payload shape that
		/// Invoke_OnList uses.
		/// </summary>
		[System.Reflection.ObfuscationAttribute(Exclude = true)]		
		public static void Invoke_OnConfirm(IROEventSinkHandlers __Handlers, IMessage __Message) {
			ObjectDisposer __Disposables = new ObjectDisposer(1);
			try {
				System.String Caption = __Message.ReadAnsiString("Caption");
				Unattended.ListItem[] Items = (Unattended.ListItem[])__Message.Read("Items", typeof(Unattended.ListItem[]), StreamingFormat.Default);
				// Items is registered only after both reads succeed. If a read throws, the finally
				// block disposes an empty disposer.
				__Disposables.Add(Items);
				// Handlers run in index order on the same Items array. If one throws, the handlers
				// after it are skipped, but the finally block still runs.
				for (int i=0; i<__Handlers.Count; i++) {
					((IKioskEventSink)__Handlers[i]).OnConfirm(Caption, Items);
				}
			}
			finally {
				// This runs on every exit path, so the array is disposed only after the last
				// handler call has returned.
				__Disposables.Dispose();
			}
		}
					
		[System.Reflection.ObfuscationAttribute(Exclude = true)]		
		public static void Invoke_OnCreditCard(IROEventSinkHandlers __Handlers, IMessage __Message) {
			// No disposer is needed here because the only payload is a string.
			System.String Caption = __Message.ReadAnsiString("Caption");
			for (int i=0; i<__Handlers.Count; i++) {
				((IKioskEventSink)__Handlers[i]).OnCreditCard(Caption);
			}
		}
					
		[System.Reflection.ObfuscationAttribute(Exclude = true)]		
		public static void Invoke_OnGallery(IROEventSinkHandlers __Handlers, IMessage __Message) {
			// Same pattern as Invoke_OnConfirm, but the array holds GalleryItem entries.
			ObjectDisposer __Disposables = new ObjectDisposer(1);
			try {
				System.String Caption = __Message.ReadAnsiString("Caption");
				Unattended.GalleryItem[] Items = (Unattended.GalleryItem[])__Message.Read("Items", typeof(Unattended.GalleryItem[]), StreamingFormat.Default);
				__Disposables.Add(Items);
				for (int i=0; i<__Handlers.Count; i++) {
					((IKioskEventSink)__Handlers[i]).OnGallery(Caption, Items);
				}
			}
			finally {
				__Disposables.Dispose();
			}
		}
					
		[System.Reflection.ObfuscationAttribute(Exclude = true)]		
		public static void Invoke_OnGetInput(IROEventSinkHandlers __Handlers, IMessage __Message) {
			// The field is named Input, not Caption, so the handler receives the text under that
			// key.
			System.String Input = __Message.ReadAnsiString("Input");
			for (int i=0; i<__Handlers.Count; i++) {
				((IKioskEventSink)__Handlers[i]).OnGetInput(Input);
			}
		}
					
		[System.Reflection.ObfuscationAttribute(Exclude = true)]		
		public static void Invoke_OnIdle(IROEventSinkHandlers __Handlers, IMessage __Message) {
			System.String Caption = __Message.ReadAnsiString("Caption");
			for (int i=0; i<__Handlers.Count; i++) {
				((IKioskEventSink)__Handlers[i]).OnIdle(Caption);
			}
		}
					
		[System.Reflection.ObfuscationAttribute(Exclude = true)]		
		public static void Invoke_OnKeys(IROEventSinkHandlers __Handlers, IMessage __Message) {
			System.String Keys = __Message.ReadAnsiString("Keys");
			for (int i=0; i<__Handlers.Count; i++) {
				((IKioskEventSink)__Handlers[i]).OnKeys(Keys);
			}
		}
					
		/// <summary>
		/// Payload matches Invoke_OnConfirm exactly; only the handler method that is called
		/// differs.
		/// </summary>
		[System.Reflection.ObfuscationAttribute(Exclude = true)]		
		public static void Invoke_OnList(IROEventSinkHandlers __Handlers, IMessage __Message) {
			ObjectDisposer __Disposables = new ObjectDisposer(1);
			try {
				System.String Caption = __Message.ReadAnsiString("Caption");
				Unattended.ListItem[] Items = (Unattended.ListItem[])__Message.Read("Items", typeof(Unattended.ListItem[]), StreamingFormat.Default);
				__Disposables.Add(Items);
				for (int i=0; i<__Handlers.Count; i++) {
					((IKioskEventSink)__Handlers[i]).OnList(Caption, Items);
				}
			}
			finally {
				__Disposables.Dispose();
			}
		}
					
		[System.Reflection.ObfuscationAttribute(Exclude = true)]		
		public static void Invoke_OnMenu(IROEventSinkHandlers __Handlers, IMessage __Message) {
			ObjectDisposer __Disposables = new ObjectDisposer(1);
			try {
				// OnMenu carries no caption; the MenuItem array is the whole payload.
				Unattended.MenuItem[] Items = (Unattended.MenuItem[])__Message.Read("Items", typeof(Unattended.MenuItem[]), StreamingFormat.Default);
				__Disposables.Add(Items);
				for (int i=0; i<__Handlers.Count; i++) {
					((IKioskEventSink)__Handlers[i]).OnMenu(Items);
				}
			}
			finally {
				__Disposables.Dispose();
			}
		}
					
		[System.Reflection.ObfuscationAttribute(Exclude = true)]		
		public static void Invoke_OnMessageDialog(IROEventSinkHandlers __Handlers, IMessage __Message) {
			ObjectDisposer __Disposables = new ObjectDisposer(1);
			try {
				System.String Caption = __Message.ReadAnsiString("Caption");
				System.String Text = __Message.ReadAnsiString("Text");
				// Dialog buttons are read as MenuItem entries, the same element type that
				// Invoke_OnMenu uses.
				Unattended.MenuItem[] Buttons = (Unattended.MenuItem[])__Message.Read("Buttons", typeof(Unattended.MenuItem[]), StreamingFormat.Default);
				__Disposables.Add(Buttons);
				for (int i=0; i<__Handlers.Count; i++) {
					((IKioskEventSink)__Handlers[i]).OnMessageDialog(Caption, Text, Buttons);
				}
			}
			finally {
				__Disposables.Dispose();
			}
		}
					
		[System.Reflection.ObfuscationAttribute(Exclude = true)]		
		public static void Invoke_OnNumberPrompt(IROEventSinkHandlers __Handlers, IMessage __Message) {
			// Both values arrive as strings, so any default number is passed on as text.
			System.String Caption = __Message.ReadAnsiString("Caption");
			System.String DefaultValue = __Message.ReadAnsiString("DefaultValue");
			for (int i=0; i<__Handlers.Count; i++) {
				((IKioskEventSink)__Handlers[i]).OnNumberPrompt(Caption, DefaultValue);
			}
		}
					
		[System.Reflection.ObfuscationAttribute(Exclude = true)]		
		public static void Invoke_OnPrint(IROEventSinkHandlers __Handlers, IMessage __Message) {
			ObjectDisposer __Disposables = new ObjectDisposer(1);
			try {
				// Data is read first, but it is added to the disposer only after FileName and Date
				// have also been read.
				BranoMex.SDK.Types.Binary Data = (BranoMex.SDK.Types.Binary)__Message.Read("Data", typeof(BranoMex.SDK.Types.Binary), StreamingFormat.Default);
				System.String FileName = __Message.ReadAnsiString("FileName");
				System.DateTime Date = __Message.ReadDateTime("Date");
				__Disposables.Add(Data);
				for (int i=0; i<__Handlers.Count; i++) {
					((IKioskEventSink)__Handlers[i]).OnPrint(Data, FileName, Date);
				}
			}
			finally {
				__Disposables.Dispose();
			}
		}
					
		[System.Reflection.ObfuscationAttribute(Exclude = true)]		
		public static void Invoke_OnSetOutput(IROEventSinkHandlers __Handlers, IMessage __Message) {
			System.String Output = __Message.ReadAnsiString("Output");
			// The State flag is the only Boolean field that this class reads.
			System.Boolean State = __Message.ReadBoolean("State");
			for (int i=0; i<__Handlers.Count; i++) {
				((IKioskEventSink)__Handlers[i]).OnSetOutput(Output, State);
			}
		}
					
		[System.Reflection.ObfuscationAttribute(Exclude = true)]		
		public static void Invoke_OnSignature(IROEventSinkHandlers __Handlers, IMessage __Message) {
			System.String Caption = __Message.ReadAnsiString("Caption");
			for (int i=0; i<__Handlers.Count; i++) {
				((IKioskEventSink)__Handlers[i]).OnSignature(Caption);
			}
		}
					
		[System.Reflection.ObfuscationAttribute(Exclude = true)]		
		public static void Invoke_OnStationReset(IROEventSinkHandlers __Handlers, IMessage __Message) {
			// This event has no fields, so the message is not read and each handler is called with
			// no arguments.
			for (int i=0; i<__Handlers.Count; i++) {
				((IKioskEventSink)__Handlers[i]).OnStationReset();
			}
		}
					
		/// <summary>
		/// Reads the same two fields as Invoke_OnNumberPrompt but routes them to OnStringPrompt.
		/// </summary>
		[System.Reflection.ObfuscationAttribute(Exclude = true)]		
		public static void Invoke_OnStringPrompt(IROEventSinkHandlers __Handlers, IMessage __Message) {
			System.String Caption = __Message.ReadAnsiString("Caption");
			System.String DefaultValue = __Message.ReadAnsiString("DefaultValue");
			for (int i=0; i<__Handlers.Count; i++) {
				((IKioskEventSink)__Handlers[i]).OnStringPrompt(Caption, DefaultValue);
			}
		}
					
		[System.Reflection.ObfuscationAttribute(Exclude = true)]		
		public static void Invoke_OnVersion(IROEventSinkHandlers __Handlers, IMessage __Message) {
			// Version is passed on as a string, exactly as the message carries it.
			System.String Version = __Message.ReadAnsiString("Version");
			for (int i=0; i<__Handlers.Count; i++) {
				((IKioskEventSink)__Handlers[i]).OnVersion(Version);
			}
		}
					
		[System.Reflection.ObfuscationAttribute(Exclude = true)]		
		public static void Invoke_OnWeightChange(IROEventSinkHandlers __Handlers, IMessage __Message) {
			// Weight arrives and is passed on as a string, so any parsing into a number is left to
			// the handler.
			System.String Weight = __Message.ReadAnsiString("Weight");
			for (int i=0; i<__Handlers.Count; i++) {
				((IKioskEventSink)__Handlers[i]).OnWeightChange(Weight);
			}
		}
	}
	#endregion
}
