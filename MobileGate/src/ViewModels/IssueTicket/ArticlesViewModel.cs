/*
 * Turns the device's articles, minus lost-ticket ones, into selectable list items and announces
 * the chosen article's ArticleInfo through MessagingCenter. Each item keeps the article id as
 * text, and both the preselection and the later lookup use that text to find the matching article
 * again.
 */
using MobileGate.Constants;
using MobileGate.Helper;
using MobileGate.Models;
using SkidataFormsAuthenticationService;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace MobileGate.ViewModels.IssueTicket
{
    public class ArticlesViewModel <T>:CustomListViewModel<T>
           where T : CustomListItem, new()
    {
        #region Constructors
        public ArticlesViewModel(ArticleInfo selectedArticleInfo)
        {
            // Created before the check, so with no articles the list is empty, not null.
            CustomItems = new List<T>();
            if (DeviceInfo.Articles != null && DeviceInfo.Articles.Length > 0)
            {
                foreach (ArticleInfo articleInfo in DeviceInfo.Articles.ToList())
                {
                    if (articleInfo.ArticleType != ArticleTypeEnum.LostTicket)
                    {
                        this.CustomItems.Add(new T
                        {
                            Id = articleInfo.ArticleId.ToString(),
                            Title = articleInfo.Name
                        });
                    }
                }

                if(selectedArticleInfo != null)
                {
                    // Only an article that passed the filter can be preselected; a lost-ticket
                    // article matches no item and leaves the selection empty.
                    T article = CustomItems.Where(a => a.Id == selectedArticleInfo.ArticleId.ToString()).FirstOrDefault();
                    if(article != null)
                    {
                        SelectedCustomItem = article;
                    }
                }
            }
        }
        #endregion

        #region Helper methods
        protected override void OnSelectedCustomItem()
        {
            // Ids are compared as strings because the items hold ArticleId.ToString().
            ArticleInfo articleInfo = DeviceInfo.Articles.Where(a => a.ArticleId.ToString() == SelectedCustomItem.Id).First();
            MessagingCenter.Send<object, ArticleInfo>(this, string.Empty, articleInfo);
            base.OnSelectedCustomItem();
        }
        
        #endregion
    }
}
