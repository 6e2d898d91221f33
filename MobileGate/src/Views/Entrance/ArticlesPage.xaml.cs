/*
 * Shows the articles for ticket issuing as a generic custom-item list page, backed by an articles
 * view model seeded with the currently selected article.
 */
using MobileGate.ViewModels;
using MobileGate.ViewModels.IssueTicket;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using static MobileGate.Localization.LocalizedValues;

namespace MobileGate.Views.Entrance
{
    public class ArticlesPage : ListViewCustomItemsPage
    {
        public ArticlesPage(SkidataFormsAuthenticationService.ArticleInfo selectedArticle) : base(baseViewModel: new ArticlesViewModel<CustomListItem>(selectedArticle), title: TitleArticles) { }
    }
}
