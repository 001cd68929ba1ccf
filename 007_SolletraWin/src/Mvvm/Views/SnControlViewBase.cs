/*
 * Base for controls bound to one view model of type TViewModel, which a derived class assigns
 * through the protected ViewModel setter. Reading ViewModel before it is assigned throws, and so
 * does any second assignment.
 */
using Solletra.Mvvm.ViewModels;
using Solletra.Win.Controls;
using System;
using System.ComponentModel;

namespace Solletra.Win.Mvvm.Views
{
    public abstract class SnControlViewBase<TViewModel> : SnControlBase
            where TViewModel : SnViewModelBase
    {
        #region Members

        private readonly object _viewModelLock = new object();

        private bool _isViewModelCreated;

        private TViewModel _viewModel;

        #endregion

        #region Properties

        /// <summary>
        /// Hidden from the designer's property grid.
        /// </summary>
        [Browsable(false)]
        public TViewModel ViewModel
        {
            get
            {
                if (!_isViewModelCreated)
                {
                    throw new InvalidOperationException("The ViewModel property is being accessed before it has been initialized");
                }

                return _viewModel;
            }
            protected set
            {
                // The check before the lock rejects a repeat assignment cheaply; the check inside
                // it settles a race where two threads both passed the first check, so only the
                // first to take the lock stores its value.
                if (_isViewModelCreated)
                {
                    throw new InvalidOperationException("An attempt to set the ViewModel property is happening after it has alread been initialized");
                }

                lock (_viewModelLock)
                {
                    if (_isViewModelCreated)
                    {
                        throw new InvalidOperationException("An attempt to set the ViewModel property is happening after it has alread been initialized");
                    }

                    _viewModel = value;
                    _isViewModelCreated = true;
                }
            }
        }

        #endregion
    }
}
