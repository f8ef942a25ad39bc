/*
 * Receives callbacks through the Gq_Video.IGqVideoEvents interface and forwards each one to the
 * owning AxGqVideo by calling its matching Raise method, passing the control itself as sender.
 * Callbacks without data pass a new EventArgs, while those with data first wrap their arguments in
 * an event object. OnKeyPress is the only one that reads a value back after the handlers run.
 */
#pragma warning disable 1591

namespace AxGq_Video {
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// With no generated class interface, COM sees this object only through the event interface it
    /// implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxGqVideoEventMulticaster : Gq_Video.IGqVideoEvents {
        
        /// <summary>
        /// Set once by the constructor and dereferenced by every callback, so a null parent makes
        /// each callback throw.
        /// </summary>
        private AxGqVideo parent;
        
        public AxGqVideoEventMulticaster(AxGqVideo parent) {
            this.parent = parent;
        }
        
        public virtual void OnActivate() {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnActivate(parent, e);
        }
        
        public virtual void OnClick() {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnClick(parent, e);
        }
        
        public virtual void OnCreate() {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnCreate(parent, e);
        }
        
        public virtual void OnDblClick() {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnDblClick(parent, e);
        }
        
        public virtual void OnDestroy() {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnDestroy(parent, e);
        }
        
        public virtual void OnDeactivate() {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnDeactivate(parent, e);
        }
        
        /// <summary>
        /// key is passed by reference: whatever e.key holds after the handlers run is written back
        /// to key, so the caller receives any change the handlers made.
        /// </summary>
        public virtual void OnKeyPress(ref short key) {
            IGqVideoEvents_OnKeyPressEvent e = new IGqVideoEvents_OnKeyPressEvent(key);
            this.parent.RaiseOnOnKeyPress(parent, e);
            key = e.key;
        }
        
        public virtual void OnPaint() {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnPaint(parent, e);
        }
        
        public virtual void OnInNo(byte uChnId, string strNo, byte nColor, byte nType) {
            IGqVideoEvents_OnInNoEvent e = new IGqVideoEvents_OnInNoEvent(uChnId, strNo, nColor, nType);
            this.parent.RaiseOnOnInNo(parent, e);
        }
        
        public virtual void OnOutNo(byte uChnId, string strNo, byte nColor, byte nType) {
            IGqVideoEvents_OnOutNoEvent e = new IGqVideoEvents_OnOutNoEvent(uChnId, strNo, nColor, nType);
            this.parent.RaiseOnOnOutNo(parent, e);
        }
        
        public virtual void SerialRead(byte serNo, string strCardNo) {
            IGqVideoEvents_SerialReadEvent e = new IGqVideoEvents_SerialReadEvent(serNo, strCardNo);
            this.parent.RaiseOnSerialRead(parent, e);
        }
    }
}

#pragma warning restore 1591
