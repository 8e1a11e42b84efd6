// Stand-in for Unity UI Extensions' HorizontalScrollSnap: pages laid side by side in its first child, moved by drags and buttons, settling on whole screens.
using UnityEngine.EventSystems;

namespace UnityEngine.UI.Extensions
{
    public class HorizontalScrollSnap : MonoBehaviour, IDragHandler
    {
        /// Held for the scripts (its dots are theirs to light).
        public GameObject Pagination;
        public GameObject NextButton;
        public GameObject PrevButton;
        /// A quick drag longer than the threshold (pixels) turns one screen.
        public bool UseFastSwipe = true;
        public int FastSwipeThreshold = 100;
        /// The width of a screen while the view has no width of its own.
        public int DefaultLength = 720;

        const float FastSwipeSeconds = 0.3f;
        const float SnapSpeed = 7.5f;

        bool m_Lerp;
        float m_Target;
        Vector2 m_DragStart;
        float m_DragStartTime;

        /// The container whose children are the screens.
        RectTransform Container
        {
            get { return transform.childCount > 0 ? transform.GetChild(0) as RectTransform : null; }
        }

        int Screens
        {
            get { return Container != null ? Mathf.Max(1, Container.childCount) : 1; }
        }

        float ScreenWidth
        {
            get
            {
                RectTransform rt = transform as RectTransform;
                return rt != null && rt.rect.width > 0f ? rt.rect.width : DefaultLength;
            }
        }

        void Start()
        {
            if (NextButton != null && NextButton.GetComponent<Button>() != null)
            {
                NextButton.GetComponent<Button>().onClick.AddListener(NextScreen);
            }
            if (PrevButton != null && PrevButton.GetComponent<Button>() != null)
            {
                PrevButton.GetComponent<Button>().onClick.AddListener(PreviousScreen);
            }
        }

        void Update()
        {
            RectTransform c = Container;
            if (!m_Lerp || c == null)
            {
                return;
            }
            Vector2 p = c.anchoredPosition;
            p.x = Mathf.Lerp(p.x, m_Target, SnapSpeed * Time.deltaTime);
            if (Mathf.Abs(p.x - m_Target) < 0.5f)
            {
                p.x = m_Target;
                m_Lerp = false;
            }
            c.anchoredPosition = p;
        }

        public void NextScreen()
        {
            SelectScreen(CurrentScreen() + 1);
        }

        public void PreviousScreen()
        {
            SelectScreen(CurrentScreen() - 1);
        }

        /// Glides to the screen (kept within the screens there are).
        public void SelectScreen(int screen)
        {
            m_Target = -Mathf.Clamp(screen, 0, Screens - 1) * ScreenWidth;
            m_Lerp = true;
        }

        /// The screen nearest the container's place.
        public int CurrentScreen()
        {
            RectTransform c = Container;
            float x = c != null ? -c.anchoredPosition.x : 0f;
            return Mathf.Clamp(Mathf.RoundToInt(x / ScreenWidth), 0, Screens - 1);
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            m_Lerp = false;
            m_DragStart = eventData.position;
            m_DragStartTime = Time.unscaledTime;
        }

        public void OnDrag(PointerEventData eventData)
        {
            m_Lerp = false;
            RectTransform c = Container;
            if (c != null)
            {
                c.anchoredPosition += new Vector2(eventData.delta.x, 0f);
            }
        }

        /// A fast swipe turns one screen (leftwards shows the next); otherwise it settles on the nearest.
        public void OnEndDrag(PointerEventData eventData)
        {
            float dx = eventData.position.x - m_DragStart.x;
            if (UseFastSwipe && Container != null && Mathf.Abs(dx) > FastSwipeThreshold && Time.unscaledTime - m_DragStartTime < FastSwipeSeconds)
            {
                // The screen the drag began on, one further.
                int from = Mathf.Clamp(Mathf.RoundToInt((-Container.anchoredPosition.x + dx) / ScreenWidth), 0, Screens - 1);
                SelectScreen(from + (dx < 0f ? 1 : -1));
            }
            else
            {
                SelectScreen(CurrentScreen());
            }
        }
    }
}
