-- Requests the balls make on the map, sent to the game server; bubbles eaten are dropped.
MapControl = {}

function MapControl.ReqCollide(roleID, targetRoleID)
    NetProtoMgr.Send(NetProtoMgr.Collide, roleID, targetRoleID)
end

function MapControl.ReqEatFood(roleID, foodID)
    NetProtoMgr.Send(NetProtoMgr.EatFood, roleID, foodID)
end

function MapControl.ReqEatBubble(roleID, bubbleID)
    NetProtoMgr.Send(NetProtoMgr.EatBubble, roleID, bubbleID)
end

function MapControl.ReqEatGrass(roleID, grassID)
    NetProtoMgr.Send(NetProtoMgr.EatGrass, roleID, grassID)
end

function MapControl.ReqPushGrass(grassID, bubbleID)
    NetProtoMgr.Send(NetProtoMgr.PushGrass, grassID, bubbleID)
end

-- pos is in thousandths.
function MapControl.ReqUpdateGrassPos(grassID, pos)
    NetProtoMgr.Send(NetProtoMgr.UpdateGrassPos, grassID, math.floor(pos.x), math.floor(pos.z))
end

function MapControl.G_RemoveBubble(bubbleID)
    BubbleMgr.myBubbles[bubbleID] = nil
end

return MapControl
