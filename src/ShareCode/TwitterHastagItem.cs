/*
 * Holds one hashtag and the period it applies to, as built by HttpRequests.GetListForTwitter.
 */
using System;

namespace ShareCode
{
    public class TwitterHastagItem
    {
        string hash;
        DateTime inizio;
        DateTime fine;

        public TwitterHastagItem()
        {
        }

        public string Hash
        {
            get
            {
                return hash;
            }
            set
            {
                hash = value;
            }
        }

        /// <summary>
        /// GetListForTwitter sets this to midnight of the first day, or to DateTime.MinValue if the
        /// date failed to parse.
        /// </summary>
        public DateTime Inizio
        {
            get
            {
                return inizio;
            }
            set
            {
                inizio = value;
            }
        }

        /// <summary>
        /// GetListForTwitter sets this to 23:59:59 of the last day.
        /// </summary>
        public DateTime Fine
        {
            get
            {
                return fine;
            }
            set
            {
                fine = value;
            }
        }
    }
}
