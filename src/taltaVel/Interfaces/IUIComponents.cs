/*
 * Declares the contracts for a user interface in which pages hold gadgets. A page is at once an
 * owner, a parent and a holder of a gadget list, and each gadget points back to its owner through
 * Parent. Through that owner a gadget can ask for information, resize the frame or go back.
 */
using System;
using System.Collections.Generic;

namespace taltaVel.Interfaces
{
    public interface IParent
    {
        IOwner Parent{ get; set; }
    }

    public interface IChilds 
    {
        List<IGadget> AmountGadgets { get; set; }
    }

    public interface IOwner
    {
        Object Handle { get; }

        Object GetOwnerInfo(string infoName);
        void ChangeFrameSize(int _oX, int _oY);
        void GoBack();
    }

    /// <summary>
    /// Interface for Data to be displayed (gadgets)
    /// </summary>
    public interface IGadget : IParent
    {
        #region delegates
        event EventHandler closeGadget;
        event EventHandler clickGadget;  
        #endregion

        #region readonly props
        string GUID { get; }  
        #endregion

        #region read-write
        string HomeBttnContent { get; set; }

        #endregion

        #region DataSource operations
        DataItem DataItemGadget { get; set; }
        /// <summary>
        /// This property is write-only, so implementers receive the reminder flag but callers
        /// cannot read it back.
        /// </summary>
        bool Reminder { set; }
        #endregion

        #region UI operations
        void InitUI();
        void ShowUI(); 
        #endregion

        void Release();
    }

    /// <summary>
    /// Inside this namespace this delegate is used in place of System.EventHandler, so the gadget
    /// events pass only a sender and no event arguments.
    /// </summary>
    public delegate void EventHandler(object sender);

    /// <summary>
    /// Interface for 'Pages' that holds Gadgets
    /// </summary>
    public interface IPage : IOwner, IChilds, IParent
    {
        void ShowPage(bool _show);
    }
}
