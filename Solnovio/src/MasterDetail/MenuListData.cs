/*
 * Builds the menu entries, in display order, from the user stored in the cache when the list is
 * constructed. Two entries depend on that user: the membership entry's target page, and whether
 * the payment entry appears at all. A list built before the cached user changes keeps the old
 * choices until a new list is made.
 */
using System.Collections.Generic;
using SolnoVio.Helpers;
using static SolnoVio.Helpers.Melveto;
using SolnoVio.Models;
using SolnoVio.Pages.Benefits;
using SolnoVio.Pages.Consultations;
using SolnoVio.Pages.Membership;
using SolnoVio.Pages.Payments;
using SolnoVio.Pages.Profile;
using SolnoVio.Pages.Settings;
using SolnoVio.Pages.Tabbed;

namespace SolnoVio.MasterDetail
{
  public class MenuListData : List<MenuItem>
  {
    public MenuListData() {

      // A user must already be cached under CacheKeys.User, since its membresiaId and
      // requisitionId are read without a check.
      var user = Cache.GetCachedObject<User>(CacheKeys.User);
      Add(new MenuItem()
      {
        Title = "Inicio",
        TargetType = typeof(PageHome),
        Enable = true,
        IsVisibleSeparator = true
      });
      // An empty membresiaId or the literal text NULL leads to PaageBenefit, and any other value
      // leads to PageMembership. This is the same test that makes User.isOwner return true early.
      Add(new MenuItem()
      {
        Title = "Mi membresía",
        TargetType = string.IsNullOrEmpty(user.membresiaId) || user.membresiaId == "NULL" ? typeof(PaageBenefit) : typeof(PageMembership),
        Enable = true,
        IsVisibleSeparator = false

      });

      // Only a requisitionId of 0 adds the payment entry, so the list then holds six items, and
      // five otherwise.
      if (user.requisitionId == 0)
      {
        Add(new MenuItem()
        {
          Title = "Pago",
          TargetType = typeof(PagePayments),
          Enable = true,
          IsVisibleSeparator = true
        });
      }

      Add(new MenuItem()
      {
        Title = "Mis consultas",
        TargetType = typeof(PageConsultations),
        Enable = true,
        IsVisibleSeparator = false
      });
      Add(new MenuItem()
      {
        Title = "Ajustes",
        TargetType = typeof(PageSettings),
        Enable = true,
        IsVisibleSeparator = false
      });
      Add(new MenuItem()
      {
        Title = "Mi perfil",
        TargetType = typeof(PageProfile),
        Enable = true,
        IsVisibleSeparator = false
      });
    }
  }
}
