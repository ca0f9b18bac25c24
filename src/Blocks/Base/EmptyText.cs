/*
 * Holds a one-character text record with a shared instance whose value is empty.
 */
namespace Migrant.Blocks.Base {
    public class EmptyText {
        [Length(1)]
        public string Empty { get; set; }
        public static readonly EmptyText _Instance = new EmptyText { Empty = string.Empty };
    }
}
