-- The player's manual control (ManualCtrl): the joystick is ready, touches, and what a screen point's ray hits.
Manual = {ready = false}

function Manual.Done()
    Manual.ready = true
end

function Manual.TouchStart(gesture)
    Manual.touch = 'start'
end

function Manual.Touch(gesture)
    Manual.touch = 'down'
end

function Manual.TouchEnd(gesture)
    Manual.touch = 'up'
end

-- Every object a screen point's ray meets, nearest first.
function Manual.RayList(point, hits)
    Manual.hits = hits
end

-- Where a screen point's ray meets the ground.
function Manual.RayGround(hit)
    Manual.ground = hit.point
end

return Manual
