/*
 * Records where an auction has reached: an integer type code plus up to three bids (the opening,
 * the response and the rebid). Each constructor fills one more bid than the one before, and any
 * bid not given stays null.
 */
namespace BridgeBidder
{
    public class BiddingState
    {
        /// <summary>
        /// An integer code for the situation; the meanings of its values are set by the code that
        /// builds these states.
        /// </summary>
        public int type;
        public Bid openingBid;
        public Bid responseBid;
        public Bid reBid;

        public BiddingState(){}
        public BiddingState(int type) { this.type = type; }
        public BiddingState(int type, Bid openingBid) {
            this.type = type;
            this.openingBid = openingBid;
        }
        public BiddingState(int type, Bid openingBid, Bid responseBid) {
            this.type = type;
            this.openingBid = openingBid;
            this.responseBid = responseBid;
        }
        public BiddingState(int type, Bid openingBid, Bid responseBid, Bid reBid) {
            this.type = type;
            this.openingBid = openingBid;
            this.responseBid = responseBid;
            this.reBid = reBid;
        }
    }
}
