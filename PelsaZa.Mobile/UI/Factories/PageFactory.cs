/*
 * Turns a view model type into a ready page. The page type is found by naming convention, created
 * with its parameterless constructor and bound to a view model resolved from AppContainer. The
 * view model gets the page's Navigation. The searchable-list overloads then call Initialize on the
 * view model after binding, so its change notifications reach the page.
 */
using System;
using Autofac;
using PelsaZa.Mobile.DI;
using PelsaZa.Mobile.UI.ViewModels;
using Xamarin.Forms;

namespace PelsaZa.Mobile.UI.Factories
{
    /// <summary>
    /// Makes a screen's page with its view model: the page of X.ViewModels.FooViewModel is
    /// X.Views.Foo in the view model's assembly; the view model comes from AppContainer.
    /// </summary>
    public static class PageFactory
    {
        public static Page CreatePage(Type viewModelType)
        {
            return CreatePage(viewModelType, out object viewModel);
        }

        public static Page CreateSearchableList(Type viewModelType, SearchableListType listType, EventHandler itemSelected)
        {
            return CreateSearchableList(viewModelType, listType, itemSelected, false);
        }

        public static Page CreateSearchableList(Type viewModelType, SearchableListType listType, EventHandler itemSelected, bool multiSelect)
        {
            // The cast requires viewModelType to resolve to SearchableListViewModel or a subclass;
            // any other type throws InvalidCastException here.
            Page page = CreatePage(viewModelType, out object viewModel);
            ((SearchableListViewModel)viewModel).Initialize(listType, itemSelected, multiSelect);
            return page;
        }

        static Page CreatePage(Type viewModelType, out object viewModel)
        {
            Type pageType = GetPageType(viewModelType);
            Page page = (Page)Activator.CreateInstance(pageType);
            viewModel = AppContainer.Container.Resolve(viewModelType);
            if (viewModel is IViewModel screen)
            {
                // This lets the view model pop its own modal page, as
                // SearchableListViewModel.Close does.
                screen.Navigation = page.Navigation;
            }
            page.BindingContext = viewModel;
            return page;
        }

        /// <summary>
        /// PelsaZa.Enforcement.ViewModels.ComplaintViewModel gives PelsaZa.Enforcement.Views.Complaint.
        /// </summary>
        public static Type GetPageType(Type viewModelType)
        {
            string name = viewModelType.FullName;
            if (name.EndsWith("ViewModel"))
            {
                // Example: "X.ViewModels.FooViewModel" becomes "X.ViewModels.Foo" here and then
                // "X.Views.Foo". A name without the suffix only has its namespace swapped.
                name = name.Substring(0, name.Length - "ViewModel".Length);
            }
            name = name.Replace(".ViewModels.", ".Views.");
            // Only the view model's own assembly is searched. A page in another assembly is
            // reported as missing.
            Type pageType = viewModelType.Assembly.GetType(name);
            if (pageType == null)
            {
                throw new InvalidOperationException("No page " + name + " for " + viewModelType.FullName);
            }
            return pageType;
        }
    }
}
