using System;

namespace Solmevo.Utility
{
    /// <summary>
    /// Argument passed to event handlers or callback functions when filtering a queue.
    /// </summary>
    public class FilterEventArgs : EventArgs
    {
        /// <summary>
        /// The filter operation to be used by the destination.
        /// </summary>
        public enum FilterOperator
        {
            /// <summary>
            /// Indicates that the filter should filter only items that contain the filterText.
            /// </summary>
            Contains,
            /// <summary>
            /// Indicates that the filter should filter only those items that start with the filterText.
            /// </summary>
            StartsWith
        }

        /// <summary>
        /// The argument's operator to apply when filtering. Is set by the event handler.
        /// </summary>
        public FilterOperator filterOperator;
        
        /// <summary>
        /// The index of the criteria instance that represents the filter the query is being filtered through.
        /// </summary>
        public int criteriaIndex;

        /// <summary>
        /// The text that is being filtered for.
        /// </summary>
        public string filterText;
    }
}
