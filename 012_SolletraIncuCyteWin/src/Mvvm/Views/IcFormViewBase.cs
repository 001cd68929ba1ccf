/*
 * Serves as the base for form-based views, holding a view model that can be assigned exactly once
 * and forwarding IViewService lifecycle calls to empty virtual hooks for subclasses to override.
 * Unlike the control base, it offers no wait service.
 */
using System;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Win.Forms;
using Solletra.Mvvm.Services;

namespace Solletra.IncuCyte.Win.Mvvm.Views
{
    public abstract class IcFormViewBase<TViewModel> : IcFormBase, IViewService
    {
        #region Fields

        /// <summary>
        /// Guards the one-time assignment of _viewModel so two threads cannot both set it.
        /// </summary>
        readonly object _viewModelLock = new object();
        /// <summary>
        /// Tracks assignment separately from _viewModel, so an assigned null still counts as set.
        /// </summary>
        bool _isViewModelCreated;
        TViewModel _viewModel;

        #endregion Fields

        #region Properties

        public TViewModel ViewModel
        {
            // Throws until a subclass has assigned the view model, so any read before the setter
            // runs fails with InvalidOperationException instead of returning a default.
            get
            {
                if(false == _isViewModelCreated)
                    throw new InvalidOperationException(
                        "The ViewModel property is being accessed before it has been initialized" );

                return _viewModel;
            }

            // The flag is checked once outside the lock as a cheap early exit and again inside it,
            // because another thread may have assigned the value between the two checks.
            protected set
            {
                if(_isViewModelCreated)
                    throw new InvalidOperationException(
                        "An attempt to set the ViewModel property is happening after it has alread been initialized" );

                lock( _viewModelLock )
                {
                    if( _isViewModelCreated )
                        throw new InvalidOperationException(
                            "An attempt to set the ViewModel property is happening after it has alread been initialized" );

                    _viewModel = value;
                    _isViewModelCreated = true;
                }
            }
        }

        #endregion Properties

        #region Implementation

        protected virtual void OnDeactivateView()
        {
        }

        protected virtual void OnActivateView()
        {
        }

        protected virtual void OnBeginViewUpdate( string updateIdentifier )
        {
        }

        protected virtual void OnEndViewUpdate( string updateIdentifier )
        {
        }

        protected virtual void OnInvalidateView( string updateIdentifier )
        {
        }

        #region IViewService
        void IViewService.Deactivate()
        {
            OnDeactivateView();
        }

        void IViewService.Activate()
        {
            OnActivateView();
        }

        void IViewService.BeginUpdate( string updateIdentifier )
        {
            OnBeginViewUpdate( updateIdentifier );
        }

        void IViewService.EndUpdate( string updateIdentifier )
        {
            OnEndViewUpdate( updateIdentifier );
        }

        void IViewService.Invalidate( string updateIdentifier )
        {
            OnInvalidateView( updateIdentifier );
        }

        void IViewService.Focus()
        {
            this.Focus();
        }

        object IViewService.GetView()
        {
            return this;
        }
        #endregion

        #endregion Implementation

        #region ctor

        protected IcFormViewBase()
        {
        }
        #endregion
    }
}
