-- Bubbles: the ids of this account's bubbles.
BubbleMgr = {myBubbles = {}}

function BubbleMgr.IsBubblebelongMyAccount(bubbleID)
    return BubbleMgr.myBubbles[bubbleID] == true
end

return BubbleMgr
