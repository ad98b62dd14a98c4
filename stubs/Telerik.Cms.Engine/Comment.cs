// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;

namespace Telerik.Cms.Engine
{
    /// <summary>
    /// A visitor's comment on a content item, kept by the item's provider.
    /// </summary>
    public class Comment
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Comment"/> class.
        /// </summary>
        internal Comment(Guid id, Guid parentId, DateTime dateCreated)
        {
            this.ID = id;
            this.ParentID = parentId;
            this.DateCreated = dateCreated;
        }

        /// <summary>Gets the identifier.</summary>
        public Guid ID { get; private set; }

        /// <summary>Gets the identifier of the commented item.</summary>
        public Guid ParentID { get; private set; }

        /// <summary>Gets or sets the name the visitor gave.</summary>
        public string Author { get; set; }

        /// <summary>Gets or sets the text of the comment.</summary>
        public string Text { get; set; }

        /// <summary>Gets when the comment was posted.</summary>
        public DateTime DateCreated { get; private set; }

        /// <summary>
        /// Copies the comment, so that a change is kept only when saved.
        /// </summary>
        internal Comment Copy()
        {
            return new Comment(this.ID, this.ParentID, this.DateCreated) { Author = this.Author, Text = this.Text };
        }
    }
}
