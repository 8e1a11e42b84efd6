-- The course of the game: the app is initialised, then the link to the game server starts.
GameCourse = {inited = false}

function GameCourse.OnAppInited()
    GameCourse.inited = true
    print('GameCourse.OnAppInited')
    LoginControl.StartConnetServer()
end

function GameCourse.Clear()
    GameCourse.inited = false
end

return GameCourse
