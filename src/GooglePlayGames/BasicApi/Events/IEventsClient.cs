using System;
using System.Collections.Generic;


namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Numbered from 1, so a zero value is neither Hidden nor Revealed. IncrementEvent takes a
    /// uint, so steps cannot be negative. Both fetch calls return their results through callbacks
    /// carrying a ResponseStatus, and DataSource decides whether cached definitions may be used.
    /// </summary>
    public enum EventVisibility
    {
        /// <summary>
        /// Event is not communicated by default (and won't be visible). 
        /// </summary>
        Hidden = 1,

        /// <summary>
        /// Event is communicated by default (and will be visibile).
        /// </summary>
        Revealed = 2
    }

    /// <summary>
    /// Defines the interface to the Events part of the Play Games API.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Fetches all the event definitions.
        /// </summary>
        /// <param name="source">The source to use when fetching the event definitions.</param>
        /// <param name="callback">The callback to invoke when the operation completes.
        /// </param>
        void FetchAllEvents(DataSource source,
                                    Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Fetches a single event definition.
        /// </summary>
        /// <param name="source">The source to use when fetching the event definitions.</param>
        /// <param name="eventId">The id of the event to fetch.</param>
        /// <param name="callback">The callback to invoke when the operation completes.
        /// </param>
        void FetchEvent(DataSource source, string eventId,
                                    Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Increments the specified event.
        /// </summary>
        /// <param name="eventId">The id of the event to increment.</param>
        /// <param name="stepsToIncrement">The number of steps to increment.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
