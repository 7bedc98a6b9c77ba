/*
 * Looks up a link by relation name on an IRelations object and exposes its href or whether it
 * exists. Both the URI and existence checks go through GetLink, so a null Links collection or no
 * matching rel gives null or false.
 */
using System.Collections.Generic;
using System.Linq;

namespace RalviVik.Services.Http.Client
{
    public static class RelationExtension
    {
        public static Link GetLink(this IEnumerable<Link> links, string relationName)
        {
            // With duplicate rel values the first link wins. A null relationName throws here
            // instead of returning null.
            var link = links.FirstOrDefault(item => relationName.Equals(item.rel));

            return link;
        }

        public static Link GetLink(this IRelations linkable, string relationName)
        {
            var links = linkable.Links;
            if (links == null)
            {
                return null;
            }

            return links.GetLink(relationName);
        }

        public static string GetRelationUri(this IRelations relations, string relationName)
        {
            var link = relations.GetLink(relationName);

            return link != null ? link.href : null;
        }

        public static bool HasRelationUri(
            this IRelations relations,
            string relationName)
        {
            var link = relations.GetLink(relationName);

            var contains = link != null;

            return contains;
        }
    }
}
