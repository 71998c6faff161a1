-- Entrance procedure for the widget tests; its functions drive the widgets through their wraps.
local Main = {}
Main.__index = Main

function Main.New(adapter)
    return setmetatable({}, Main)
end

-- Shows three items of the template and hides the second.
function Main.ShowItems(template)
    local loopItems = GameEntry.LoopItemComponent
    Main.shown = {}
    for i = 1, 3 do
        Main.shown[i] = loopItems:ShowLoopItem(template, "Item", i)
    end
    loopItems:HideLoopItem(Main.shown[2], nil)
end

-- Shows one more item and loads its injected nodes into Main.nodes.
function Main.ShowAgain(template)
    local item = GameEntry.LoopItemComponent:ShowLoopItem(template, "Item", nil)
    Main.nodes = {}
    item:loadGameObjects(Main.nodes)
    return string.format("%s %s %d", tostring(item == Main.shown[2]), tostring(item.IsNewInstance), item.LoopItemId)
end

function Main.OnMoveEnd(item)
    Main.centre = item
end

-- Pages, tabs and the line chart: returns the page index after each page call.
function Main.Views(pageView, tabs, chart)
    local pages = {}
    local function page(call, ...)
        pageView[call](pageView, ...)
        pages[#pages + 1] = pageView:getcurrentPageIndex()
    end
    page("nextPage")
    page("nextPage")
    page("jumpPageto", 9)
    page("lastPage")
    page("jumpPageto", -1)
    page("lastPage")
    page("jumpPageto", 2)
    tabs:OpenPage(1)
    Main.draws = 0
    chart.onSuccessDrawHandler = UnityEngine.UI.LuaLineChart.OnSuccessDraw(function(self) self.draws = self.draws + 1 end, Main)
    chart:AddData({ 1, 3, 2 })
    chart:AddData(8)
    chart:AddData(4)
    return table.concat(pages, " ")
end

return Main
