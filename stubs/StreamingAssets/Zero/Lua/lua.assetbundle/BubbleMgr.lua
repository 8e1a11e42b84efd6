-- Bubbles: the ids of this account's bubbles.
BubbleMgr = {myBubbles = {}}

-- The caller compares the answer with the string 'false'.
function BubbleMgr.IsBubblebelongMyAccount(bubbleID)
    return tostring(BubbleMgr.myBubbles[bubbleID] == true)
end

return BubbleMgr
