/*
 * Checks the bidder with xUnit: hand scoring and shape, the rule catalogue, Bid ordering and text,
 * and each auction stage from opening to overcall. The hand helper builds hands from rank strings,
 * and assertBid checks a bid's written form and its rule id together. Most auction tests pass a
 * hand and the earlier bids of a made-up auction straight into one BiddingRules method.
 */
using System;
using BridgeBidder;
using Xunit;

namespace BridgeBidder.Tests
{
    public class BiddingTests
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so every fact gets its own BiddingRules.
        /// </summary>
        BiddingRules rules = new BiddingRules();

        // Builds a hand from the ranks held in spades, hearts, diamonds and clubs, as "AKJ32"
        static Hand hand(string spades, string hearts, string diamonds, string clubs)
        {
            Hand h = new Hand();
            string[] suits = { spades, hearts, diamonds, clubs };
            for (int suit = 0; suit < 4; suit++)
                foreach (char c in suits[suit])
                    h.addCard(new Card(suit, "23456789TJQKA".IndexOf(c) + 2));
            return h;
        }

        static void assertBid(string expected, string ruleId, Bid bid)
        {
            Assert.Equal(expected, bid.toString());
            // A null expected id matches a bid with no rule, since ?. yields null there.
            Assert.Equal(ruleId, bid.rule?.id);
        }

        [Fact]
        public void handEvaluation()
        {
            Hand h = hand("AKJ32", "K32", "Q32", "32");
            // Points count A 4, K 3, Q 2, J 1: AKJ of spades is 8, the heart king 3 and the
            // diamond queen 2, so 13.
            Assert.Equal(13, h.getPoints());
            Assert.Equal(8, h.getPointsInSuit(Card.SPADES));
            Assert.Equal(5, h.getNumCardsOfSuit(Card.SPADES));
            // Hearts and diamonds both hold three cards, and the test expects hearts, the lower
            // suit number.
            Assert.Equal(Card.HEARTS, h.hasNumCardsOfSuit(3));
            Assert.Equal(-1, h.hasNumCardsOfSuit(6));
            Assert.True(h.isMinimum());
            Assert.False(h.isMedium());
            Assert.True(hand("AKJ32", "AQ32", "Q2", "32").isMedium());
            Assert.True(hand("AKQ32", "AK2", "K32", "Q2").isMaximum());
            // Dropping the spade ace removes 4 points and one card: 13 points become 9, and 13
            // cards become 12.
            h.removeCard(new Card(Card.SPADES, 14));
            Assert.Equal(12, h.numCards);
            Assert.Equal(9, h.getPoints());
            Assert.Equal(4, h.getNumCardsOfSuit(Card.SPADES));
        }

        [Fact]
        public void handShape()
        {
            Distribution d = hand("3", "AK32", "KQJ32", "432").getDistribution();
            // The 1-4-5-3 hand is written longest first, and suits[0] names that longest suit.
            Assert.Equal("5-4-3-1", d.toString());
            Assert.Equal(Card.DIAMONDS, d.suits[0]);
            Assert.False(d.isBalanced());
            Assert.True(hand("K32", "Q432", "K32", "Q32").getDistribution().isBalanced());
        }

        [Fact]
        public void ruleCatalogue()
        {
            Assert.Equal("The No Trump Opener", rules.getRule("OPEN_NT").title);
            Assert.Equal("OPEN_MINOR", rules.getRuleOfType(Rule.OPENING_BID, 2).id);
            Assert.Equal(2, rules.getNumRulesOfType(Rule.OVERCALL_BID));
            Assert.StartsWith("RULE 2:THE NO TRUMP OVERCALL\r\nIf your opponent", rules.getRule("OVER_NT").toString());
            Assert.Throws<Exception>(() => rules.getRule("NO_SUCH_RULE"));
            // With only two overcall rules, index 2 throws, while index 2 among the opening rules
            // is OPEN_MINOR.
            Assert.Throws<Exception>(() => rules.getRuleOfType(Rule.OVERCALL_BID, 2));
        }

        [Fact]
        public void openingBid()
        {
            assertBid("1S", "OPEN_MAJOR", rules.getOpeningBid(hand("AKJ32", "K32", "Q32", "32")));
        }

        [Fact]
        public void responseBid()
        {
            Bid opening = new Bid(Bid.SPADES, 1);
            // K32 Q32 K432 A32 holds 12 points and three spades and raises to 3S. The next three
            // hands fall from 15 to 11 to 8 points and bid 3NT, 2NT and 1NT.
            assertBid("3S", "RESP_MAJOR_TRUMPFIT", rules.getResponseBid(hand("K32", "Q32", "K432", "A32"), opening));
            assertBid("3NT", "RESP_SUIT_TO_NT", rules.getResponseBid(hand("32", "KQ32", "KJ32", "AQ2"), opening));
            assertBid("2NT", "RESP_SUIT_TO_NT", rules.getResponseBid(hand("32", "KQ32", "KJ32", "Q32"), opening));
            assertBid("1NT", "RESP_SUIT_TO_NT", rules.getResponseBid(hand("32", "Q432", "KJ32", "Q32"), opening));
            // A 4-card suit above the opened one keeps a 13-point hand at 1NT
            assertBid("1NT", "RESP_SUIT_TO_NT", rules.getResponseBid(hand("K432", "32", "KJ2", "AQ32"), new Bid(Bid.HEARTS, 1)));
        }

        [Fact]
        public void responseNTBid()
        {
            Bid opening = new Bid(Bid.NOTRUMP, 1);
            // A flat 10 points over 1NT goes straight to 3NT, while 8 points with four cards in
            // both majors bids 2C.
            assertBid("3NT", "RESP_NT_SUPPORT", rules.getResponseNTBid(hand("K32", "Q32", "K32", "Q432"), opening));
            assertBid("2C", "RESP_NT_STAYMAN", rules.getResponseNTBid(hand("KQ32", "K432", "5432", "2"), opening));
        }

        [Fact]
        public void secondBid()
        {
            Hand opener = hand("AKJ32", "AQ32", "Q2", "32");
            assertBid("3S", "2NDB_MAJOR_TRUMPFIT", rules.getSecondBid(opener, new Bid(Bid.SPADES, 1), new Bid(Bid.SPADES, 2)));
            // Over 1C-1H, this 16-point hand bids spades one level above the lowest spade bid, 1S.
            assertBid("2S", "2NDB_THIRDSUIT", rules.getSecondBid(hand("KQ32", "32", "A3", "AK543"), new Bid(Bid.CLUBS, 1), new Bid(Bid.HEARTS, 1)));
        }

        [Fact]
        public void secondNTBid()
        {
            assertBid("2H", "2NDB_NT_STAYMAN", rules.getSecondNTBid(hand("A32", "KQ32", "KQ2", "Q32"), new Bid(Bid.NOTRUMP, 1), new Bid(Bid.CLUBS, 2)));
        }

        [Fact]
        public void thirdBid()
        {
            Hand responder = hand("KQ32", "K432", "5432", "2");
            assertBid("2NT", "3RDB_STAYMAN", rules.getThirdBid(responder, new Bid(Bid.NOTRUMP, 1), new Bid(Bid.CLUBS, 2), new Bid(Bid.DIAMONDS, 2)));
        }

        [Fact]
        public void overcallBid()
        {
            Bid opening = new Bid(Bid.SPADES, 1);
            // 13 points with AKJ32 in diamonds overcalls 1S at 2D, the lowest diamond bid above
            // it. The second 13-point hand, holding J8765, passes with no rule.
            assertBid("2D", "OVER_NEWSUIT", rules.getOvercallBid(hand("32", "432", "AKJ32", "KQ2"), opening));
            assertBid("Pass", null, rules.getOvercallBid(hand("AQ", "K32", "J8765", "K32"), opening));
        }

        [Fact]
        public void analyzeOpeningBid()
        {
            Bid opening = rules.getOpeningBid(hand("A32", "KQ32", "KQ2", "Q32"));
            // analyzeOpeningBid maps a bid back to the rule that explains it. This 16-point
            // 3-4-3-3 hand opens in no trump.
            Assert.Equal("OPEN_NT", rules.analyzeOpeningBid(opening, new BiddingState(0, opening)).id);
        }

        [Fact]
        public void bid()
        {
            Bid oneHeart = new Bid(Bid.HEARTS, 1);
            Assert.Equal("1H", oneHeart.toString());
            Assert.True(new Bid(Bid.NOTRUMP, 1).equals("1NT"));
            Assert.True(new Bid(Card.CLUBS, 2).equals("2C"));
            Assert.False(new Bid(Card.CLUBS, 2).equals("2D"));
            Assert.Equal("Pass", new Bid(Bid.PASS).toString());
            Assert.True(new Bid(Bid.NOTRUMP, 1).isHigher(new Bid(Bid.SPADES, 1)));
            Assert.True(new Bid(Bid.SPADES, 1).isHigher(oneHeart));
            // A higher level wins whatever the denomination. At equal levels, no trump tops spades
            // and spades top hearts.
            Assert.True(new Bid(Bid.CLUBS, 2).isHigher(new Bid(Bid.NOTRUMP, 1)));
            Assert.False(new Bid(Bid.DIAMONDS, 1).isHigher(oneHeart));
            Assert.False(oneHeart.isHigher(oneHeart));
            Assert.Equal("1S", oneHeart.getNonJumpBid(Bid.SPADES).toString());
            Assert.Equal("2D", oneHeart.getNonJumpBid(Bid.DIAMONDS).toString());
            Assert.Equal("1NT", oneHeart.getNonJumpBid(Bid.NOTRUMP).toString());
            Assert.Equal("3D", oneHeart.getJumpBid(Bid.DIAMONDS).toString());
            // Over 1C the lowest heart bid is 1H, so the jump is 2H.
            Assert.Equal("2H", new Bid(Bid.CLUBS, 1).getJumpBid(Bid.HEARTS).toString());
        }

        [Fact]
        public void passWhereNoRuleApplies()
        {
            // A 10-point hand does not open, and a 5-point hand passes over 1H, both with no rule
            // attached.
            assertBid("Pass", null, rules.getOpeningBid(hand("K32", "Q32", "K32", "Q432")));
            assertBid("Pass", null, rules.getResponseBid(hand("K32", "Q32", "432", "5432"), new Bid(Bid.HEARTS, 1)));
            Assert.Null(rules.analyzeOpeningBid(new Bid(Bid.SPADES, 1), new BiddingState(0, new Bid(Bid.SPADES, 1))));
        }

        [Fact]
        public void noTrumpOpeningBesideFiveCardMajor()
        {
            // Sixteen points in a 5-3-3-2 shape open 1NT despite five spades. Turning the diamond
            // K32 into AK2 adds 4 points, and 20 points open 2NT.
            assertBid("1NT", "OPEN_NT", rules.getOpeningBid(hand("AKJ32", "KQ2", "K32", "32")));
            assertBid("2NT", "OPEN_NT", rules.getOpeningBid(hand("AKJ32", "KQ2", "AK2", "32")));
        }
    }
}
