/*
 * Builds two fixed thirteen-card hands, runs one short auction through BiddingRules and prints
 * each call with the rule behind it. The opening picks the path. A no trump opening sends the
 * response and rebid through the NT methods, and any other opening sends them through the suit
 * methods. Each later call takes the earlier bids as input.
 */
using System;
using BridgeBidder;

// Opener: S A K J 3 2, H A Q 3 2, D Q 2, C 3 2 (16 points)
Hand opener = new Hand();
foreach (Card c in new Card[] {
    new Card(Card.SPADES, 14), new Card(Card.SPADES, 13), new Card(Card.SPADES, 11), new Card(Card.SPADES, 3), new Card(Card.SPADES, 2),
    new Card(Card.HEARTS, 14), new Card(Card.HEARTS, 12), new Card(Card.HEARTS, 3), new Card(Card.HEARTS, 2),
    new Card(Card.DIAMONDS, 12), new Card(Card.DIAMONDS, 2),
    new Card(Card.CLUBS, 3), new Card(Card.CLUBS, 2) })
    opener.addCard(c);

// Responder: S Q 5 4, H K 5 4, D A 8 7 6, C 8 7 6 (9 points)
Hand responder = new Hand();
foreach (Card c in new Card[] {
    new Card(Card.SPADES, 12), new Card(Card.SPADES, 5), new Card(Card.SPADES, 4),
    new Card(Card.HEARTS, 13), new Card(Card.HEARTS, 5), new Card(Card.HEARTS, 4),
    new Card(Card.DIAMONDS, 14), new Card(Card.DIAMONDS, 8), new Card(Card.DIAMONDS, 7), new Card(Card.DIAMONDS, 6),
    new Card(Card.CLUBS, 8), new Card(Card.CLUBS, 7), new Card(Card.CLUBS, 6) })
    responder.addCard(c);

BiddingRules rules = new BiddingRules();
Bid opening = rules.getOpeningBid(opener);
// Both lines test the same opening suit, so the rebid always comes from the same family of methods
// as the response.
Bid response = (opening.suit == Bid.NOTRUMP) ? rules.getResponseNTBid(responder, opening) : rules.getResponseBid(responder, opening);
Bid rebid = (opening.suit == Bid.NOTRUMP) ? rules.getSecondNTBid(opener, opening, response) : rules.getSecondBid(opener, opening, response);

Console.WriteLine("Opening: " + opening.toString() + "\r\n" + opening.rule.toString() + "\r\n");
Console.WriteLine("Response: " + response.toString() + "\r\n" + response.rule.toString() + "\r\n");
Console.WriteLine("Rebid: " + rebid.toString() + "\r\n" + rebid.rule.toString());
