/*
 * Contract for looking up documentation text for a reflected member or for a type.
 */
using System;
using System.Reflection;
using Solletra.IncuCyte.Web.Areas.HelpPage;

namespace Solletra.IncuCyte.Web.Areas.HelpPage.ModelDescriptions
{
    public interface IModelDocumentationProvider
    {
        string GetDocumentation(MemberInfo member);

        string GetDocumentation(Type type);
    }
}
