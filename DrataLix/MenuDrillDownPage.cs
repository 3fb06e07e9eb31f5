/*
 * Shows a list of MenuCategory rows, each an icon beside a styled name, and acts on taps by
 * building the tapped entry's page. If that page is another MenuDrillDownPage it is pushed onto
 * this page's stack, giving nested menus. Modal entries push their stored navigation page modally.
 * Other entries go to the owner MenuPage's callbacks, by ID on iOS or with the page on Android.
 * Taps do nothing while owner.OnMenuSelect is null.
 */
using Xamarin.Forms;
using DrataLix.Core;
using System.Collections.Generic;

namespace DrataLix
{
    public class MenuDrillDownPage : ContentPage
    {
        public MenuDrillDownPage(MenuPage owner, string title, List<MenuCategory> categories)
        {
            var template = new DataTemplate(() =>
            {
                var gridLayout = new Grid
                {
                    RowDefinitions =
                    {
                        new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) }
                    },
                    ColumnDefinitions =
                  {
                       new ColumnDefinition {Width = new GridLength (1, GridUnitType.Auto)},
                       new ColumnDefinition {Width = new GridLength (1, GridUnitType.Auto)}
                  }
                };

                var cellImage = new Image
                {
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.Start
                };

                // Bindings resolve against each MenuCategory item the list supplies as the cell's
                // binding context.
                cellImage.SetBinding(Image.SourceProperty, nameof(MenuCategory.ImageUrl));

                var cellLabel = new Label {
                    FontFamily = Constants.DratalixFontFamily,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.Start
                };

                cellLabel.SetBinding(Label.TextProperty, nameof(MenuCategory.Name));
                cellLabel.SetBinding(Label.TextColorProperty, nameof(MenuCategory.TextColor));
                cellLabel.SetBinding(Label.FontAttributesProperty, nameof(MenuCategory.FontBold));

                gridLayout.Children.Add(cellImage, 0, 0);
                gridLayout.Children.Add(cellLabel, 1, 0);
                var viewCell =  new ViewCell
                {
                    View = gridLayout
                };

                gridLayout.VerticalOptions = LayoutOptions.CenterAndExpand;
                gridLayout.Padding = new Thickness(15, 6, 0, 6);

                return viewCell;
            });

            // Rows use a fixed 48-unit height, not the grid's measured size.
            var listView = new ListView
            {
                ItemsSource = categories,
                ItemTemplate = template,
                RowHeight = 48
            };

            listView.ItemTapped += (sender, e) =>
            {
                // Clearing the selection stops the row staying highlighted and lets the same row
                // be tapped again.
                listView.ClearValue(ListView.SelectedItemProperty);

                if (owner.OnMenuSelect != null)
                {
                    var category = (MenuCategory)e.Item;
                    // Create Pages Here
                    Page categoryPage = category.PageFn();
                    // Push Nested Pages
                    if (categoryPage.GetType() == typeof(MenuDrillDownPage))
                    {
                        // The push is not awaited, and returning here keeps nested menus out of
                        // the modal and callback paths.
                        Navigation.PushAsync(categoryPage);
                        return;
                    }

                    // is this modal? push as a modal
                    if (category.IsModal)
                    {
                        Navigation.PushModalAsync(category.ModalNavigationPage);
                    }
                    else
                    {
                        // Device.OnPlatform runs only the action matching the current platform, so
                        // neither callback fires elsewhere.
                        Device.OnPlatform(
                          iOS: () => {
                              owner.OnMenuSelectIos(category.ID);
                          },
                          Android: () => {
                              // The as cast gives null when the built page is not a
                              // ShadowNavigationPage.
                              owner.OnMenuSelect(categoryPage as ShadowNavigationPage);
                          }
                        );
                    }


                }
            };

            Content = listView;
        }
    }
}
