-- Render shelters: a role's render trigger met another role.
RoleShelter = {}

function RoleShelter.TriggerRednerTrigger(uid, otherUid)
    RoleShelter.lastTrigger = {uid, otherUid}
end

return RoleShelter
