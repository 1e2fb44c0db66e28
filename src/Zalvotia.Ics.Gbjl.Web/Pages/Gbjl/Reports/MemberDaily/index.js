(function () {
    var table = document.getElementById('MemberDailyTable');
    var list = abp.table(table, {
        url: '/api/app/gbjl-report/member-daily',
        filterForm: '#MemberDailyFilterForm',
        columns: [
            'memberName',
            'recordCount',
            'firstStartTime',
            'lastEndTime',
            'totalSeconds'
        ]
    });
})();
