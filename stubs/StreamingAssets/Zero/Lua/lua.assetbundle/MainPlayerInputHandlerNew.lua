-- The main player's input: the joystick's direction and presses, the keyboard.
MainPlayerInputHandlerNew = {pressed = false, clicks = 0}
local Time = import 'Time'

function MainPlayerInputHandlerNew.OnDrag(dir)
    MainPlayerInputHandlerNew.dir = dir
end

function MainPlayerInputHandlerNew.OnPressDown()
    MainPlayerInputHandlerNew.pressed = true
end

function MainPlayerInputHandlerNew.OnPressUp()
    MainPlayerInputHandlerNew.pressed = false
    MainPlayerInputHandlerNew.dir = nil
end

function MainPlayerInputHandlerNew.OnClick()
    MainPlayerInputHandlerNew.clicks = MainPlayerInputHandlerNew.clicks + 1
end

function MainPlayerInputHandlerNew.OnKeyboard()
    MainPlayerInputHandlerNew.keyboardAt = Time.unscaledTime
end

return MainPlayerInputHandlerNew
